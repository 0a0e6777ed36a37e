// Stand-in for the product's core and visualization assemblies, which no registry serves: only the
// members that the Win wrappers and their callers use. Each object owns a block of native memory as
// its pointer; a Str wraps a native string that the Win library allocated.
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan {

public class NativeObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public NativeObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public NativeObject() : this(Marshal.AllocHGlobal(1), true) {
  }

  public static HandleRef getCPtr(NativeObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NativeObject() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Marshal.FreeHGlobal(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

public class Instance : NativeObject {
}

public class Str : NativeObject {
  public Str(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  public override string ToString() {
    return Marshal.PtrToStringAnsi(getCPtr(this).Handle);
  }
}

}

namespace Ixrivex.SelvaVan.Visualization {

public class Viewer : NativeObject {
  public Viewer(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

public class View : NativeObject {
}

public class OpenGLContextGroup : NativeObject {
}

}
