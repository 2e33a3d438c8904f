/*
 * Wraps a native vector of iOSDevice objects through NORSANEXToolKitPINVOKE, each method passing
 * the vector's handle plus any element handle from iOSDevice.getCPtr. Lookups, reads and edits all
 * happen on the native side; managed code only converts handles and maps a zero pointer to null.
 * Device wrappers handed out by reads do not own their elements, and the vector releases its own
 * storage in Dispose only if it owns it.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  container class for iOSDevice objects
/// </summary>
public class iOSDevice_ObjectVector : ObjectVectorBase<iOSDevice>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector or only forgets the handle; both public
  /// constructors set it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal iOSDevice_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSDevice_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSDevice_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Under the lock, ownership is cleared before the native delete, so a finalizer run after an
  /// explicit Dispose finds a zero handle and does nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSDevice_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Fetched from native code on each access; it is a ulong, like the positions used by the index
  /// methods.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public iOSDevice_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_iOSDevice_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// The source vector is passed by handle, so a null source becomes a zero pointer; any native
  /// error is rethrown after construction.
  /// </summary>
  public iOSDevice_ObjectVector(iOSDevice_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_iOSDevice_ObjectVector__SWIG_1(iOSDevice_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(iOSDevice o) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_containsObject(swigCPtr, iOSDevice.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(iOSDevice o) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_indexOfObject(swigCPtr, iOSDevice.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(iOSDevice o) {
    // The returned index vector is created with ownership true, so disposing it frees the native
    // storage it wraps.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_indexesOfObject(swigCPtr, iOSDevice.getCPtr(o)), true);
    return ret;
  }

  public override iOSDevice objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_objectAtIndex(swigCPtr, pos);
    // pos goes to native code unchanged; a zero result yields null, otherwise a non-owning device
    // wrapper.
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  public iOSDevice firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_firstObject(swigCPtr);
    // Same zero-to-null mapping as objectAtIndex, applied to the first element.
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  public iOSDevice lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_lastObject(swigCPtr);
    // Same zero-to-null mapping as objectAtIndex, applied to the last element.
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  public void addObject(iOSDevice o) {
    NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_addObject(swigCPtr, iOSDevice.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(iOSDevice o, ulong i) {
    // The element handle comes first and the position second, the reverse of the native vector
    // handle ordering used by the removal call.
    NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_insertObjectAtIndex(swigCPtr, iOSDevice.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(iOSDevice o, ulong i) {
    NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_replaceObjectAtIndex(swigCPtr, iOSDevice.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.iOSDevice_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
