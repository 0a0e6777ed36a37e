/*
 * Exposes static native calls that report whether a component is initialized, initialize it from
 * an Instance, and return its numeric and string versions. Each call rethrows any exception left
 * pending by winPINVOKE. Instances hold a native pointer under the same owned-or-borrowed disposal
 * scheme as the other wrappers.
 */
namespace Ixrivex.SelvaVan.Win {

using System;
using System.Runtime.InteropServices;

public class WinComponent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public WinComponent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(WinComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WinComponent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // A zero handle means disposal already ran, so repeated Dispose and finalizer calls are
    // harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          winPINVOKE.delete_WinComponent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static bool isInitialized() {
    bool ret = winPINVOKE.WinComponent_isInitialized();
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool initialize(Instance instance) {
    // The Instance is passed as the handle returned by Instance.getCPtr.
    bool ret = winPINVOKE.WinComponent_initialize(Instance.getCPtr(instance));
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint version() {
    uint ret = winPINVOKE.WinComponent_version();
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Str versionString() {
    // Passes true as the ownership argument, as the constructors here do for native objects the
    // wrapper must delete.
    Str ret = new Str(winPINVOKE.WinComponent_versionString(), true);
    if (winPINVOKE.SWIGPendingException.Pending) throw winPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
