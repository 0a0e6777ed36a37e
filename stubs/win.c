/* Stand-in for the product's native Win library: it keeps each object's state and answers from it.
   It opens no window, makes no OpenGL context and draws nothing. Each bool is a C int. */
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>

#define VERSION 0x010402u /* major << 16 | minor << 8 | patch */
#define DEFAULT_COLOR_BITS 32
#define DEFAULT_SAMPLES_COUNT 4

typedef void (*ArgumentCallback)(const char *message, const char *paramName);
static ArgumentCallback argumentNull;

void SWIGRegisterExceptionArgumentCallbacks_win(ArgumentCallback argumentNullCallback) {
  argumentNull = argumentNullCallback;
}

typedef struct { unsigned char colorBits; int multiSampling, samplesCount; } Spec;

void OpenGLContextSpecWin_setDefault(Spec *spec) {
  spec->colorBits = DEFAULT_COLOR_BITS;
  spec->multiSampling = 0;
  spec->samplesCount = 0;
}

Spec *new_OpenGLContextSpecWin(void) {
  Spec *spec = malloc(sizeof *spec);
  OpenGLContextSpecWin_setDefault(spec);
  return spec;
}

void delete_OpenGLContextSpecWin(Spec *spec) { free(spec); }

void OpenGLContextSpecWin_setMultiSampling__SWIG_0(Spec *spec, int set, int samplesCount) {
  spec->multiSampling = set;
  spec->samplesCount = samplesCount;
}

void OpenGLContextSpecWin_setMultiSampling__SWIG_1(Spec *spec, int set) {
  OpenGLContextSpecWin_setMultiSampling__SWIG_0(spec, set, DEFAULT_SAMPLES_COUNT);
}

void OpenGLContextSpecWin_ColorBitsCount_set(Spec *spec, unsigned char bits) { spec->colorBits = bits; }
unsigned char OpenGLContextSpecWin_ColorBitsCount_get(Spec *spec) { return spec->colorBits; }
int OpenGLContextSpecWin_MultiSampling_get(Spec *spec) { return spec->multiSampling; }
int OpenGLContextSpecWin_SamplesCount_get(Spec *spec) { return spec->samplesCount; }
int OpenGLContextSpecWin_NeedsWGLExtensions_get(Spec *spec) { return spec->multiSampling; }

static int initialized;

void delete_WinComponent(void *component) { free(component); }
int WinComponent_isInitialized(void) { return initialized; }
unsigned WinComponent_version(void) { return VERSION; }

int WinComponent_initialize(void *instance) {
  if (!instance) return 0;
  initialized = 1;
  return 1;
}

char *WinComponent_versionString(void) {
  char *text = malloc(32);
  snprintf(text, 32, "%u.%u.%u", VERSION >> 16, (VERSION >> 8) & 0xff, VERSION & 0xff);
  return text;
}

/* The Viewer part sits inside each kind of viewer, after its own state, so its address differs
   from the viewer's; kind tells which viewer holds it. */
enum { WIN32_VIEWER = 1, WINDOWED_VIEWER };
typedef struct { int kind; } Viewer;
typedef struct { void *group; int window, software; Spec spec; Viewer viewer; } ViewerWin32;
typedef struct { void *group, *view; int parent, x, y, width, height; Viewer viewer; } ViewerWindowed;
#define HOLDER(type, part) ((type *)((char *)(part) - offsetof(type, viewer)))

ViewerWin32 *new_ViewerWin32(void) {
  ViewerWin32 *viewer = calloc(1, sizeof *viewer);
  viewer->viewer.kind = WIN32_VIEWER;
  return viewer;
}

void delete_ViewerWin32(ViewerWin32 *viewer) { free(viewer); }
Viewer *ViewerWin32_SWIGUpcast(ViewerWin32 *viewer) { return viewer ? &viewer->viewer : NULL; }

ViewerWin32 *ViewerWin32_castFromBaseClass(Viewer *part) {
  return part && part->kind == WIN32_VIEWER ? HOLDER(ViewerWin32, part) : NULL;
}

static int createContext(ViewerWin32 *viewer, void *group, int window, const Spec *spec, int software) {
  if (!spec) {
    argumentNull("OpenGLContextSpecWin const & is null", "spec");
    return 0;
  }
  if (!group || !window || viewer->group) return 0;
  viewer->group = group;
  viewer->window = window;
  viewer->spec = *spec;
  viewer->software = software;
  return 1;
}

int ViewerWin32_createOpenGLContext__SWIG_0(ViewerWin32 *viewer, void *group, int window, Spec *spec) {
  return createContext(viewer, group, window, spec, 0);
}

int ViewerWin32_createOpenGLContext__SWIG_1(ViewerWin32 *viewer, void *group, int window) {
  Spec spec;
  OpenGLContextSpecWin_setDefault(&spec);
  return createContext(viewer, group, window, &spec, 0);
}

int ViewerWin32_createSoftwareOpenGLContext(ViewerWin32 *viewer, void *group, int window) {
  Spec spec;
  OpenGLContextSpecWin_setDefault(&spec);
  return createContext(viewer, group, window, &spec, 1);
}

int ViewerWin32_createSharedOpenGLContext(ViewerWin32 *viewer, void *group, ViewerWin32 *shareWith, int window) {
  if (!shareWith || shareWith->group != group) return 0;
  return createContext(viewer, group, window, &shareWith->spec, shareWith->software);
}

void ViewerWin32_deleteOpenGLContext(ViewerWin32 *viewer) { viewer->group = NULL; }
void ViewerWin32_swapBuffers(ViewerWin32 *viewer) { (void)viewer; }
int ViewerWin32_supportsHardwareOpenGL(int window) { return window != 0; }

ViewerWindowed *new_ViewerWindowed(void) {
  ViewerWindowed *viewer = calloc(1, sizeof *viewer);
  viewer->viewer.kind = WINDOWED_VIEWER;
  return viewer;
}

void delete_ViewerWindowed(ViewerWindowed *viewer) { free(viewer); }
Viewer *ViewerWindowed_SWIGUpcast(ViewerWindowed *viewer) { return viewer ? &viewer->viewer : NULL; }

ViewerWindowed *ViewerWindowed_castFromBaseClass(Viewer *part) {
  return part && part->kind == WINDOWED_VIEWER ? HOLDER(ViewerWindowed, part) : NULL;
}

int ViewerWindowed_create(ViewerWindowed *viewer, void *group, int parent) {
  if (!group || !parent || viewer->group) return 0;
  viewer->group = group;
  viewer->parent = parent;
  return 1;
}

void ViewerWindowed_destroy(ViewerWindowed *viewer) {
  viewer->group = NULL;
  viewer->parent = 0;
}

void ViewerWindowed_setView(ViewerWindowed *viewer, void *view) { viewer->view = view; }

void ViewerWindowed_setPosition(ViewerWindowed *viewer, int x, int y, int width, int height) {
  viewer->x = x;
  viewer->y = y;
  viewer->width = width;
  viewer->height = height;
}
