/*
 * Gives managed code a native vector of ContactDetail objects, implementing
 * ObjectVectorBase<ContactDetail> by sending count and objectAtIndex to native code, along with
 * search, insert, replace and remove calls. Counts and indexes are ulong throughout. ContactDetail
 * wrappers handed out here never own their element, while indexesOfObject returns an owning
 * UInt64_Vector the caller must dispose. Vectors made by the public constructors own their native
 * storage; ones built from a raw pointer follow cMemoryOwn.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactDetail_ObjectVector : ObjectVectorBase<ContactDetail>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ContactDetail_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactDetail_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactDetail_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactDetail_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read from native code on every access rather than stored in a managed constant.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public ContactDetail_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_ContactDetail_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null source becomes a zero handle; any exception native code records while copying is
  /// rethrown before the new wrapper is handed back.
  /// </summary>
  public ContactDetail_ObjectVector(ContactDetail_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_ContactDetail_ObjectVector__SWIG_1(ContactDetail_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base class's member, so code working through
  /// ObjectVectorBase&lt;ContactDetail&gt; reaches the native count.
  /// </summary>
  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(ContactDetail o) {
    bool ret = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_containsObject(swigCPtr, ContactDetail.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(ContactDetail o) {
    ulong ret = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_indexOfObject(swigCPtr, ContactDetail.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(ContactDetail o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_indexesOfObject(swigCPtr, ContactDetail.getCPtr(o)), true);
    return ret;
  }

  public override ContactDetail objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_objectAtIndex(swigCPtr, pos);
    // Non-owning (false): disposing the returned wrapper never deletes the element, and a zero
    // pointer from native code becomes null.
    ContactDetail ret = (cPtr == IntPtr.Zero) ? null : new ContactDetail(cPtr, false);
    return ret;
  }

  public ContactDetail firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_firstObject(swigCPtr);
    ContactDetail ret = (cPtr == IntPtr.Zero) ? null : new ContactDetail(cPtr, false);
    return ret;
  }

  public ContactDetail lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_lastObject(swigCPtr);
    ContactDetail ret = (cPtr == IntPtr.Zero) ? null : new ContactDetail(cPtr, false);
    return ret;
  }

  public void addObject(ContactDetail o) {
    // The element is passed by pointer and no pending-exception check follows, so native failures
    // are not surfaced here.
    NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_addObject(swigCPtr, ContactDetail.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    // No bounds check on the managed side; the index goes to native code as given.
    NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(ContactDetail o, ulong i) {
    NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_insertObjectAtIndex(swigCPtr, ContactDetail.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(ContactDetail o, ulong i) {
    NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_replaceObjectAtIndex(swigCPtr, ContactDetail.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.ContactDetail_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
