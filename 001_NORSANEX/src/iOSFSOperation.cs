/*
 * Managed base for the iOS file-system operations, built on FSOperation. The constructor hands an
 * upcast native pointer to FSOperation and keeps its own handle for the calls made at this level.
 * The error domain and error codes are read from native code. start, succeed, pause, resume and
 * stop forward directly to the native object; each subclass overrides start to run its own native
 * operation.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperation : FSOperation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast before it reaches FSOperation because the base class passes it to native
  /// functions that take an FSOperation pointer.
  /// </summary>
  internal iOSFSOperation(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSOperation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperation() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is inherited from FSOperation and is set false here before base.Dispose runs, so
  /// the base sees the object as already released by this level.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Not cached: each read of the property calls into native code again.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// These fields are filled once, when the type is initialised, and are read-only afterwards.
  /// </summary>
  public static readonly int ErrorCodeUnknown = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeUnknown_get();
  public static readonly int ErrorCodeNoFSManager = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeNoFSManager_get();
  public static readonly int ErrorCodeCreateOperation = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeCreateOperation_get();
  public static readonly int ErrorCodeProcessOperation = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get();
  public static readonly int ErrorCodeCannotReadLocalFile = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeCannotReadLocalFile_get();
  public static readonly int ErrorCodeDeviceNotAvailable = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeDeviceNotAvailable_get();
  public static readonly int ErrorCodeAFCConnectionNotAvailable = NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeAFCConnectionNotAvailable_get();
  public virtual void start() {
    NORSANEXToolKitPINVOKE.iOSFSOperation_start(swigCPtr);
  }

  public virtual void succeed() {
    NORSANEXToolKitPINVOKE.iOSFSOperation_succeed(swigCPtr);
  }

  public override void pause() {
    NORSANEXToolKitPINVOKE.iOSFSOperation_pause(swigCPtr);
  }

  public override void resume() {
    NORSANEXToolKitPINVOKE.iOSFSOperation_resume(swigCPtr);
  }

  public override void stop() {
    NORSANEXToolKitPINVOKE.iOSFSOperation_stop(swigCPtr);
  }
}

}
