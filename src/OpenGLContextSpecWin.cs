/*
 * Wraps a native OpenGL context specification object through a handle and forwards each method and
 * property to a matching winPINVOKE entry point. After every native call it checks
 * winPINVOKE.SWIGPendingException and rethrows any pending exception, so native errors surface as
 * managed exceptions. An instance either owns its native object, deleting it on Dispose or
 * finalization, or only borrows it.
 */
namespace Ixrivex.SelvaVan.Win {

using System;
using System.Runtime.InteropServices;

public class OpenGLContextSpecWin : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, the native object belongs to someone else and disposal only drops the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  public OpenGLContextSpecWin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OpenGLContextSpecWin obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer rather than a
    // managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OpenGLContextSpecWin() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check let disposal run at most once: the owner flag is cleared
    // before deletion and the handle is reset either way, so a later finalizer call does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          winPINVOKE.delete_OpenGLContextSpecWin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes true for ownership, so an object made here is deleted when it is disposed.
  /// </summary>
  public OpenGLContextSpecWin() : this(winPINVOKE.new_OpenGLContextSpecWin(), true) {
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    winPINVOKE.OpenGLContextSpecWin_setDefault(swigCPtr);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMultiSampling(bool set, int samplesCount) {
    winPINVOKE.OpenGLContextSpecWin_setMultiSampling__SWIG_0(swigCPtr, set, samplesCount);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls a separate native entry point that takes no sample count.
  /// </summary>
  public void setMultiSampling(bool set) {
    winPINVOKE.OpenGLContextSpecWin_setMultiSampling__SWIG_1(swigCPtr, set);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte ColorBitsCount {
    set {
      winPINVOKE.OpenGLContextSpecWin_ColorBitsCount_set(swigCPtr, value);
      if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = winPINVOKE.OpenGLContextSpecWin_ColorBitsCount_get(swigCPtr);
      if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool MultiSampling {
    get {
      bool ret = winPINVOKE.OpenGLContextSpecWin_MultiSampling_get(swigCPtr);
      if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int SamplesCount {
    get {
      int ret = winPINVOKE.OpenGLContextSpecWin_SamplesCount_get(swigCPtr);
      if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool NeedsWGLExtensions {
    get {
      bool ret = winPINVOKE.OpenGLContextSpecWin_NeedsWGLExtensions_get(swigCPtr);
      if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
