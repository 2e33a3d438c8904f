/*
 * Lifetime wrapper of a native book: both this class and BasicObject hold a handle to it, and
 * Dispose zeroes both.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A book on the device.
/// </summary>
public class Book : BasicObject {
  private HandleRef swigCPtr;

  internal Book(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Book_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Book obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Book() {
    Dispose();
  }

  public override void Dispose() {
    // Locked because the finalizer and an explicit Dispose can both reach here; the second call
    // finds a zero handle and does nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Book(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
