/*
 * Presents a native vector of ContactStore objects through ObjectVectorBase, overriding count and
 * objectAtIndex and adding search, insertion, replacement and removal. Every operation forwards
 * the wrapper's HandleRef, and where needed a ContactStore handle, to a native call. Elements come
 * back as wrappers that do not own the native object, while the index list from indexesOfObject
 * comes back owned. Counts and indexes are ulong throughout, and the vector's own lifetime follows
 * swigCMemOwn: public constructors own what they create, and the internal one adopts a pointer.
 */
namespace NORSANEX
{
	using System;
	using System.Runtime.InteropServices;
	
	public class ContactStore_ObjectVector : ObjectVectorBase<ContactStore>, IDisposable {
	  private HandleRef swigCPtr;
	  protected bool swigCMemOwn;
	
	  internal ContactStore_ObjectVector(IntPtr cPtr, bool cMemoryOwn) 
	  {
	    swigCMemOwn = cMemoryOwn;
	    swigCPtr = new HandleRef (this, cPtr);
	  }
	
	  internal static HandleRef getCPtr(ContactStore_ObjectVector obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	
	  ~ContactStore_ObjectVector() {
	    Dispose();
	  }
	
	  /// <summary>
	  /// A repeated call does nothing beyond SuppressFinalize, because the handle is already zero.
	  /// </summary>
	  public virtual void Dispose() {
		lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			if (swigCMemOwn) {
			  swigCMemOwn = false;
			  NORSANEXToolKitPINVOKE.delete_ContactStore_ObjectVector(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
		}
	  }
	
	
	  /// <summary>
	  /// Read through a native call on every access rather than cached.
	  /// </summary>
	  public static ulong NotFound {
	    get {
	      ulong ret = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_NotFound_get();
	      return ret;
	    } 
	  }
	
	
	  public ContactStore_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_ContactStore_ObjectVector__SWIG_0(), true) {
	  }
	
	  public ContactStore_ObjectVector(ContactStore_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_ContactStore_ObjectVector__SWIG_1(ContactStore_ObjectVector.getCPtr(objectVector)), true) {
	    // Copying rethrows any exception the native copy left pending; no other method in this
	    // class performs that check.
	    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
	  }
	
	  public override ulong count() {
	    ulong ret = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_count(swigCPtr);
	    return ret;
	  }
	
	  public bool containsObject(ContactStore o) {
	    bool ret = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_containsObject(swigCPtr, ContactStore.getCPtr(o));
	    return ret;
	  }
	
	  public ulong indexOfObject(ContactStore o) {
	    ulong ret = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_indexOfObject(swigCPtr, ContactStore.getCPtr(o));
	    return ret;
	  }
	
	  public UInt64_Vector indexesOfObject(ContactStore o) {
	    // Passing true gives the caller ownership of the returned UInt64_Vector.
	    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_indexesOfObject(swigCPtr, ContactStore.getCPtr(o)), true);
	    return ret;
	  }
	
	  public override ContactStore objectAtIndex(ulong pos) {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_objectAtIndex(swigCPtr, pos);
	    // Elements are wrapped with ownership false, so disposing a returned ContactStore does not
	    // delete the vector's native element. A zero pointer from the native side becomes null.
	    ContactStore ret = (cPtr == IntPtr.Zero) ? null : new ContactStore(cPtr, false);
	    return ret;
	  }
	
	  public ContactStore firstObject() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_firstObject(swigCPtr);
	    ContactStore ret = (cPtr == IntPtr.Zero) ? null : new ContactStore(cPtr, false);
	    return ret;
	  }
	
	  public ContactStore lastObject() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_lastObject(swigCPtr);
	    ContactStore ret = (cPtr == IntPtr.Zero) ? null : new ContactStore(cPtr, false);
	    return ret;
	  }
	
	  public void addObject(ContactStore o) {
	    // A null o reaches the native call as a zero pointer through ContactStore.getCPtr, and no
	    // pending-exception check follows.
	    NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_addObject(swigCPtr, ContactStore.getCPtr(o));
	  }
	
	  public void removeObjectAtIndex(ulong i) {
	    NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_removeObjectAtIndex(swigCPtr, i);
	  }
	
	  public void insertObjectAtIndex(ContactStore o, ulong i) {
	    NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_insertObjectAtIndex(swigCPtr, ContactStore.getCPtr(o), i);
	  }
	
	  public void replaceObjectAtIndex(ContactStore o, ulong i) {
	    NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_replaceObjectAtIndex(swigCPtr, ContactStore.getCPtr(o), i);
	  }
	
	  public void removeAllObjects() {
	    NORSANEXToolKitPINVOKE.ContactStore_ObjectVector_removeAllObjects(swigCPtr);
	  }
	
	}
}
