/*
 * Gives managed code a native vector of ContactGroup objects through
 * ObjectVectorBase<ContactGroup>, forwarding every operation to NORSANEXToolKitPINVOKE with
 * swigCPtr. Element accessors return ContactGroup wrappers that do not own their element, and
 * indexesOfObject returns an owning UInt64_Vector. Only the copy constructor checks for a pending
 * native exception. Whether Dispose deletes the native vector depends on swigCMemOwn, which both
 * public constructors set to true.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactGroup_ObjectVector : ObjectVectorBase<ContactGroup>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ContactGroup_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactGroup_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactGroup_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactGroup_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Fetched from native code each time it is read; no managed copy is kept.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public ContactGroup_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_ContactGroup_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the given vector on the native side; a null argument arrives there as a zero pointer,
  /// and a recorded native exception is rethrown here.
  /// </summary>
  public ContactGroup_ObjectVector(ContactGroup_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_ContactGroup_ObjectVector__SWIG_1(ContactGroup_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base class's member, so callers holding an ObjectVectorBase&lt;ContactGroup&gt;
  /// get the native element count.
  /// </summary>
  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(ContactGroup o) {
    bool ret = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_containsObject(swigCPtr, ContactGroup.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(ContactGroup o) {
    ulong ret = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_indexOfObject(swigCPtr, ContactGroup.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(ContactGroup o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_indexesOfObject(swigCPtr, ContactGroup.getCPtr(o)), true);
    return ret;
  }

  public override ContactGroup objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_objectAtIndex(swigCPtr, pos);
    // The wrapper is non-owning, so disposing it leaves the element in the vector; a zero pointer
    // yields null.
    ContactGroup ret = (cPtr == IntPtr.Zero) ? null : new ContactGroup(cPtr, false);
    return ret;
  }

  public ContactGroup firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_firstObject(swigCPtr);
    ContactGroup ret = (cPtr == IntPtr.Zero) ? null : new ContactGroup(cPtr, false);
    return ret;
  }

  public ContactGroup lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_lastObject(swigCPtr);
    ContactGroup ret = (cPtr == IntPtr.Zero) ? null : new ContactGroup(cPtr, false);
    return ret;
  }

  public void addObject(ContactGroup o) {
    NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_addObject(swigCPtr, ContactGroup.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(ContactGroup o, ulong i) {
    // Element and index go straight to native code; no range or null check happens here.
    NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_insertObjectAtIndex(swigCPtr, ContactGroup.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(ContactGroup o, ulong i) {
    NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_replaceObjectAtIndex(swigCPtr, ContactGroup.getCPtr(o), i);
  }

  /// <summary>
  /// Empties the native vector in place; the managed wrapper and its handle stay valid afterwards.
  /// </summary>
  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.ContactGroup_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
