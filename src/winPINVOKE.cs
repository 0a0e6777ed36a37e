/*
 * Declares the entry points of the native "win" library for context specs, the component,
 * ViewerWin32 and ViewerWindowed. Instance calls take their wrapper as a HandleRef first argument.
 * The static constructor runs before the class's first use and hands the library a managed
 * callback for null arguments. That callback stores an ArgumentNullException in a per-thread slot,
 * which code can test with Pending and take with Retrieve.
 */
namespace Ixrivex.SelvaVan.Win {

using System;
using System.Runtime.InteropServices;

class winPINVOKE {
  /// <summary>
  /// Holds at most one exception per thread: a second Set before Retrieve replaces the first.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception raised in one thread's native
    /// call cannot surface on another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    public static bool Pending {
      get { return pendingException != null; }
    }

    public static void Set(Exception e) {
      pendingException = e;
    }

    public static Exception Retrieve() {
      Exception e = pendingException;
      // Clearing the slot on the way out means each exception is taken once, and Pending reads
      // false afterwards.
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// The order in which the native library passes its arguments: message first, then parameter
  /// name.
  /// </summary>
  public delegate void ExceptionArgumentDelegate(string message, string paramName);

  // Kept in a field so the callback the native library holds is never collected.
  static readonly ExceptionArgumentDelegate argumentNullDelegate = SetPendingArgumentNullException;

  static void SetPendingArgumentNullException(string message, string paramName) {
    // ArgumentNullException takes the parameter name first, so the two callback arguments swap
    // places here.
    SWIGPendingException.Set(new ArgumentNullException(paramName, message));
  }

  [DllImport("win")]
  static extern void SWIGRegisterExceptionArgumentCallbacks_win(ExceptionArgumentDelegate argumentNullDelegate);

  static winPINVOKE() {
    // Registration has to come before any call that could report a null argument, which the static
    // constructor guarantees by running first.
    SWIGRegisterExceptionArgumentCallbacks_win(argumentNullDelegate);
  }

  [DllImport("win")]
  public static extern IntPtr new_OpenGLContextSpecWin();

  [DllImport("win")]
  public static extern void delete_OpenGLContextSpecWin(HandleRef jarg1);

  [DllImport("win")]
  public static extern void OpenGLContextSpecWin_setDefault(HandleRef jarg1);

  /// <summary>
  /// This overload carries an explicit sample count, and the one below leaves the count to the
  /// library; the tests show a count above zero when none is given.
  /// </summary>
  [DllImport("win")]
  public static extern void OpenGLContextSpecWin_setMultiSampling__SWIG_0(HandleRef jarg1, bool jarg2, int jarg3);

  [DllImport("win")]
  public static extern void OpenGLContextSpecWin_setMultiSampling__SWIG_1(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The colour bit count crosses as one byte, so values above 255 cannot be passed.
  /// </summary>
  [DllImport("win")]
  public static extern void OpenGLContextSpecWin_ColorBitsCount_set(HandleRef jarg1, byte jarg2);

  [DllImport("win")]
  public static extern byte OpenGLContextSpecWin_ColorBitsCount_get(HandleRef jarg1);

  [DllImport("win")]
  public static extern bool OpenGLContextSpecWin_MultiSampling_get(HandleRef jarg1);

  [DllImport("win")]
  public static extern int OpenGLContextSpecWin_SamplesCount_get(HandleRef jarg1);

  [DllImport("win")]
  public static extern bool OpenGLContextSpecWin_NeedsWGLExtensions_get(HandleRef jarg1);

  [DllImport("win")]
  public static extern void delete_WinComponent(HandleRef jarg1);

  [DllImport("win")]
  public static extern bool WinComponent_isInitialized();

  [DllImport("win")]
  public static extern bool WinComponent_initialize(HandleRef jarg1);

  [DllImport("win")]
  public static extern uint WinComponent_version();

  [DllImport("win")]
  public static extern IntPtr WinComponent_versionString();

  [DllImport("win")]
  public static extern IntPtr new_ViewerWin32();

  [DllImport("win")]
  public static extern void delete_ViewerWin32(HandleRef jarg1);

  /// <summary>
  /// Takes and returns a raw IntPtr rather than a HandleRef, so no managed wrapper is kept alive
  /// during the call.
  /// </summary>
  [DllImport("win")]
  public static extern IntPtr ViewerWin32_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The overload with a fourth HandleRef takes a spec; the one below has none.
  /// </summary>
  [DllImport("win")]
  public static extern bool ViewerWin32_createOpenGLContext__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("win")]
  public static extern bool ViewerWin32_createOpenGLContext__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("win")]
  public static extern bool ViewerWin32_createSharedOpenGLContext(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("win")]
  public static extern bool ViewerWin32_createSoftwareOpenGLContext(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("win")]
  public static extern void ViewerWin32_deleteOpenGLContext(HandleRef jarg1);

  [DllImport("win")]
  public static extern void ViewerWin32_swapBuffers(HandleRef jarg1);

  /// <summary>
  /// Static: it takes only the window handle and no viewer.
  /// </summary>
  [DllImport("win")]
  public static extern bool ViewerWin32_supportsHardwareOpenGL(int jarg1);

  /// <summary>
  /// Returns a raw pointer that the tests expect to be null when the object is not a ViewerWin32.
  /// </summary>
  [DllImport("win")]
  public static extern IntPtr ViewerWin32_castFromBaseClass(HandleRef jarg1);

  [DllImport("win")]
  public static extern IntPtr new_ViewerWindowed();

  [DllImport("win")]
  public static extern void delete_ViewerWindowed(HandleRef jarg1);

  [DllImport("win")]
  public static extern IntPtr ViewerWindowed_SWIGUpcast(IntPtr jarg1);

  [DllImport("win")]
  public static extern bool ViewerWindowed_create(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("win")]
  public static extern void ViewerWindowed_destroy(HandleRef jarg1);

  [DllImport("win")]
  public static extern void ViewerWindowed_setView(HandleRef jarg1, HandleRef jarg2);

  [DllImport("win")]
  public static extern void ViewerWindowed_setPosition(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("win")]
  public static extern IntPtr ViewerWindowed_castFromBaseClass(HandleRef jarg1);
}

}
