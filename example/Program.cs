/*
 * Runs the Win component end to end against a window handle read from the command line. It
 * initializes the component with an Instance, prints the version, and builds a context spec asking
 * for 4 samples and 24 colour bits. It then creates an OpenGL context, on hardware when the window
 * supports it and in software otherwise. Finally it shares that context with a second viewer,
 * casts the viewer back from its Viewer base, and drives a windowed viewer through create,
 * position, view and destroy.
 */
using System;
using Ixrivex.SelvaVan;
using Ixrivex.SelvaVan.Visualization;
using Ixrivex.SelvaVan.Win;

// The one argument is the window handle that a host program passes from its own window.
int window = int.Parse(args[0]);

using var instance = new Instance();
Console.WriteLine($"initialize: {WinComponent.initialize(instance)}");
using (Str version = WinComponent.versionString()) {
  Console.WriteLine($"version: {version}");
}

using var spec = new OpenGLContextSpecWin();
spec.setMultiSampling(true, 4);
spec.ColorBitsCount = 24;
Console.WriteLine($"spec: colour bits {spec.ColorBitsCount}, multisampling {spec.MultiSampling}, " +
  $"samples {spec.SamplesCount}, needs WGL extensions {spec.NeedsWGLExtensions}");

using var group = new OpenGLContextGroup();
using var viewer = new ViewerWin32();
bool hardware = ViewerWin32.supportsHardwareOpenGL(window);
// The spec is passed only on the hardware path; the software call takes none.
bool created = hardware ? viewer.createOpenGLContext(group, window, spec) : viewer.createSoftwareOpenGLContext(group, window);
Console.WriteLine($"hardware OpenGL: {hardware}, context created: {created}");
viewer.swapBuffers();

using var second = new ViewerWin32();
// Sharing needs the first viewer to already hold a context in the same group, so this must follow
// the create above.
Console.WriteLine($"shared context: {second.createSharedOpenGLContext(group, viewer, window)}");

Viewer plain = viewer;
using (ViewerWin32 cast = ViewerWin32.castFromBaseClass(plain)) {
  Console.WriteLine($"cast back from Viewer: {cast != null}");
}

using var windowed = new ViewerWindowed();
using var view = new View();
Console.WriteLine($"child window created: {windowed.create(group, window)}");
windowed.setPosition(0, 0, 640, 480);
windowed.setView(view);
windowed.destroy();
