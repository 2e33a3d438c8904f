/*
 * Lifetime wrapper of a native backup file: the constructor hands BasicObject the upcast pointer
 * and keeps the typed one here, and Dispose releases only what this wrapper owns.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A file of a backup.
/// </summary>
public class BackupItem : BasicObject {
  private HandleRef swigCPtr;

  internal BackupItem(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.BackupItem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BackupItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BackupItem() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete, so base.Dispose finds ownership gone and only zeroes its
          // own handle instead of deleting a second time.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_BackupItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
