namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A backup of a device, made by iTunes or by the app.
/// </summary>
public class Backup : BasicObject {
  private HandleRef swigCPtr;

  internal Backup(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Backup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Backup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Backup() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Backup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
