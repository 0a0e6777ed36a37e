/*
 * Wraps native Windows viewer objects in managed classes. Each instance holds a native pointer,
 * and each method other than getCPtr forwards through winPINVOKE, then rethrows any exception the
 * native side left pending. A wrapper either creates a native object that it owns, or wraps an
 * existing pointer without owning it, as castFromBaseClass does. Dispose deletes the native object
 * only when owned, zeroes the handle and then lets the base Viewer dispose its part. WinNative has
 * no members.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.Win {

public class ViewerWin32 : Ixrivex.SelvaVan.Visualization.Viewer {
    /// <summary>
    /// Pointer to the derived native object; the base class keeps its own handle, built from the
    /// upcast pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the Viewer-typed pointer from ViewerWin32_SWIGUpcast, while this class
    /// keeps the original pointer for its own native calls.
    /// </summary>
    public ViewerWin32(IntPtr cPtr, bool cMemoryOwn) : base(winPINVOKE.ViewerWin32_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    /// NullReferenceException being thrown here.
    /// </summary>
    public static HandleRef getCPtr(ViewerWin32 obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means a repeated Dispose skips the delete even if
          // the handle were still set.
          swigCMemOwn = false;
          winPINVOKE.delete_ViewerWin32(swigCPtr);
        }
        // The handle is zeroed even when not owned, so a second Dispose finds nothing to release
        // here.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, so the base can release its part after the derived part is gone.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates and owns a new native object; a failure reported by the native constructor surfaces as
  /// an exception after the object is built.
  /// </summary>
  public ViewerWin32() : this(winPINVOKE.new_ViewerWin32(), true) {
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool createOpenGLContext(Ixrivex.SelvaVan.Visualization.OpenGLContextGroup contextGroup, int windowHandleAsInt, OpenGLContextSpecWin spec) {
    bool ret = winPINVOKE.ViewerWin32_createOpenGLContext__SWIG_0(swigCPtr, Ixrivex.SelvaVan.Visualization.OpenGLContextGroup.getCPtr(contextGroup), windowHandleAsInt, OpenGLContextSpecWin.getCPtr(spec));
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but with no spec argument, through a separate native entry point.
  /// </summary>
  public bool createOpenGLContext(Ixrivex.SelvaVan.Visualization.OpenGLContextGroup contextGroup, int windowHandleAsInt) {
    bool ret = winPINVOKE.ViewerWin32_createOpenGLContext__SWIG_1(swigCPtr, Ixrivex.SelvaVan.Visualization.OpenGLContextGroup.getCPtr(contextGroup), windowHandleAsInt);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createSharedOpenGLContext(Ixrivex.SelvaVan.Visualization.OpenGLContextGroup contextGroup, ViewerWin32 shareWithViewer, int windowHandleAsInt) {
    // A null shareWithViewer becomes a zero handle through getCPtr and is passed on as such.
    bool ret = winPINVOKE.ViewerWin32_createSharedOpenGLContext(swigCPtr, Ixrivex.SelvaVan.Visualization.OpenGLContextGroup.getCPtr(contextGroup), ViewerWin32.getCPtr(shareWithViewer), windowHandleAsInt);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createSoftwareOpenGLContext(Ixrivex.SelvaVan.Visualization.OpenGLContextGroup contextGroup, int windowHandleAsInt) {
    bool ret = winPINVOKE.ViewerWin32_createSoftwareOpenGLContext(swigCPtr, Ixrivex.SelvaVan.Visualization.OpenGLContextGroup.getCPtr(contextGroup), windowHandleAsInt);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void deleteOpenGLContext() {
    winPINVOKE.ViewerWin32_deleteOpenGLContext(swigCPtr);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public void swapBuffers() {
    winPINVOKE.ViewerWin32_swapBuffers(swigCPtr);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it can be checked from the window handle alone before any viewer exists.
  /// </summary>
  public static bool supportsHardwareOpenGL(int windowHandleAsInt) {
    bool ret = winPINVOKE.ViewerWin32_supportsHardwareOpenGL(windowHandleAsInt);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static ViewerWin32 castFromBaseClass(Ixrivex.SelvaVan.Visualization.Viewer baseClass) {
    IntPtr cPtr = winPINVOKE.ViewerWin32_castFromBaseClass(Ixrivex.SelvaVan.Visualization.Viewer.getCPtr(baseClass));
    // A zero result yields null; otherwise the wrapper does not own the object, so disposing it
    // leaves the native viewer alive.
    ViewerWin32 ret = (cPtr == IntPtr.Zero) ? null : new ViewerWin32(cPtr, false);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
namespace Ixrivex.SelvaVan.Win {

using System;
using System.Runtime.InteropServices;

public class ViewerWindowed : Ixrivex.SelvaVan.Visualization.Viewer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Same split as ViewerWin32: the base gets the upcast pointer and this field keeps the derived
    /// one.
    /// </summary>
    public ViewerWindowed(IntPtr cPtr, bool cMemoryOwn) : base(winPINVOKE.ViewerWindowed_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ViewerWindowed obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          winPINVOKE.delete_ViewerWindowed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The created native object is owned and deleted on Dispose.
  /// </summary>
  public ViewerWindowed() : this(winPINVOKE.new_ViewerWindowed(), true) {
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the parent window handle as an int; the bool comes straight from the native call.
  /// </summary>
  public bool create(Ixrivex.SelvaVan.Visualization.OpenGLContextGroup contextGroup, int parentWndHandleAsInt) {
    bool ret = winPINVOKE.ViewerWindowed_create(swigCPtr, Ixrivex.SelvaVan.Visualization.OpenGLContextGroup.getCPtr(contextGroup), parentWndHandleAsInt);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void destroy() {
    winPINVOKE.ViewerWindowed_destroy(swigCPtr);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setView(Ixrivex.SelvaVan.Visualization.View view) {
    winPINVOKE.ViewerWindowed_setView(swigCPtr, Ixrivex.SelvaVan.Visualization.View.getCPtr(view));
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPosition(int x, int y, int width, int height) {
    winPINVOKE.ViewerWindowed_setPosition(swigCPtr, x, y, width, height);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public new static ViewerWindowed castFromBaseClass(Ixrivex.SelvaVan.Visualization.Viewer baseClass) {
    IntPtr cPtr = winPINVOKE.ViewerWindowed_castFromBaseClass(Ixrivex.SelvaVan.Visualization.Viewer.getCPtr(baseClass));
    // A zero pointer gives null; a non-zero one gets a non-owning wrapper, as in
    // ViewerWin32.castFromBaseClass.
    ViewerWindowed ret = (cPtr == IntPtr.Zero) ? null : new ViewerWindowed(cPtr, false);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
namespace Ixrivex.SelvaVan.Win {

using System;
using System.Runtime.InteropServices;

public class WinNative {
}
}
