/*
 * Exposes a native list of ButtonData objects to C# and keeps no managed copy of the elements,
 * since every member calls the interop layer with swigCPtr. The wrapper owns the native list when
 * one of the public constructors builds it, and frees it once in Dispose or the finalizer.
 * Elements read back are non-owning ButtonData wrappers, while indexesOfObject hands over an owned
 * UInt64_Vector.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class ButtonData_ObjectVector : ObjectVectorBase<ButtonData>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This class does not derive from BasicObject, so it declares its own flag; true means Dispose
  /// must delete the native list.
  /// </summary>
  protected bool swigCMemOwn;

  internal ButtonData_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls get a null pointer instead of a
  /// dereference of null.
  /// </summary>
  internal static HandleRef getCPtr(ButtonData_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~ButtonData_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete and the handle is zeroed after it, so a repeated
          // Dispose deletes nothing more.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ButtonData_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The value is read from native code on every access and is not cached here.
  /// </summary>
  public static UInt64 NotFound {
    get { 
      UInt64 ret = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public ButtonData_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_ButtonData_ObjectVector__SWIG_0(), true) {
  }

  public ButtonData_ObjectVector(ButtonData_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_ButtonData_ObjectVector__SWIG_1(ButtonData_ObjectVector.getCPtr(objectVector)), true) {
    // The native copy can record an exception instead of returning normally; it is rethrown here,
    // after this(...) has already stored the returned pointer as owned.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(ButtonData o) {
    bool ret = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_containsObject(swigCPtr, ButtonData.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(ButtonData o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_indexOfObject(swigCPtr, ButtonData.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(ButtonData o) {
    // The result is wrapped with ownership true, so the returned vector takes charge of the native
    // index list.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_indexesOfObject(swigCPtr, ButtonData.getCPtr(o)), true);
    return ret;
  }

  public override ButtonData objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer from native code becomes null; any other pointer is wrapped with ownership
    // false, so disposing it leaves the element in the list.
    ButtonData ret = (cPtr == IntPtr.Zero) ? null : new ButtonData(cPtr, false);
    return ret;
  }

  public ButtonData firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_firstObject(swigCPtr);
    ButtonData ret = (cPtr == IntPtr.Zero) ? null : new ButtonData(cPtr, false);
    return ret;
  }

  public ButtonData lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_lastObject(swigCPtr);
    ButtonData ret = (cPtr == IntPtr.Zero) ? null : new ButtonData(cPtr, false);
    return ret;
  }

  public void addObject(ButtonData o) {
    NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_addObject(swigCPtr, ButtonData.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(ButtonData o, UInt64 i) {
    NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_insertObjectAtIndex(swigCPtr, ButtonData.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(ButtonData o, UInt64 i) {
    NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_replaceObjectAtIndex(swigCPtr, ButtonData.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.ButtonData_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
