/*
 * Has the same shape as ContactStore_ObjectVector but holds Contact elements: a HandleRef to a
 * native vector plus an ownership flag, with count and objectAtIndex overriding
 * ObjectVectorBase<Contact>. Lookups return Contact wrappers that do not own their objects, or
 * null for a zero pointer. indexesOfObject returns an owned UInt64_Vector, and the mutators pass
 * each Contact's handle straight to the native vector. The finalizer and Dispose share one path,
 * so this wrapper deletes the native vector at most once, and only when it owns it.
 */
namespace NORSANEX
{
	using System;
	using System.Runtime.InteropServices;
	
	public class Contact_ObjectVector : ObjectVectorBase<Contact>, IDisposable {
	  private HandleRef swigCPtr;
	  protected bool swigCMemOwn;
	
	  internal Contact_ObjectVector(IntPtr cPtr, bool cMemoryOwn) 
	  {
	    swigCMemOwn = cMemoryOwn;
	    swigCPtr = new HandleRef (this, cPtr);
	  }
	
	  internal static HandleRef getCPtr(Contact_ObjectVector obj) {
	    // Returning a zero handle for null lets null arguments travel into native calls instead of
	    // failing in .NET.
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	 
	  ~Contact_ObjectVector() {
	    Dispose();
	  }
	
	  public virtual void Dispose() {
		lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			// Ownership is cleared before the delete and the handle is zeroed after it, so a
			// second Dispose finds a zero handle and makes no native call.
			if (swigCMemOwn) {
			  swigCMemOwn = false;
			  NORSANEXToolKitPINVOKE.delete_Contact_ObjectVector(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
		}
	  }
	
	
	  public static ulong NotFound {
	    get {
	      ulong ret = NORSANEXToolKitPINVOKE.Contact_ObjectVector_NotFound_get();
	      return ret;
	    } 
	  }
	
	
	  public Contact_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Contact_ObjectVector__SWIG_0(), true) {
	  }
	
	  public Contact_ObjectVector(Contact_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Contact_ObjectVector__SWIG_1(Contact_ObjectVector.getCPtr(objectVector)), true) 
{
// The chained constructor has already stored the handle by this point, so the wrapper for the copy
// exists when a pending exception is thrown.
if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
}
	
	  public override ulong count() {
	    ulong ret = NORSANEXToolKitPINVOKE.Contact_ObjectVector_count(swigCPtr);
	    return ret;
	  }
	
	  public bool containsObject(Contact o) {
	    bool ret = NORSANEXToolKitPINVOKE.Contact_ObjectVector_containsObject(swigCPtr, Contact.getCPtr(o));
	    return ret;
	  }
	
	  public ulong indexOfObject(Contact o) {
	    ulong ret = NORSANEXToolKitPINVOKE.Contact_ObjectVector_indexOfObject(swigCPtr, Contact.getCPtr(o));
	    return ret;
	  }
	
	  public UInt64_Vector indexesOfObject(Contact o) {
	    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Contact_ObjectVector_indexesOfObject(swigCPtr, Contact.getCPtr(o)), true);
	    return ret;
	  }
	
	  public override Contact objectAtIndex(ulong pos) {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.Contact_ObjectVector_objectAtIndex(swigCPtr, pos);
	    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
	    return ret;
	  }
	
	  public Contact firstObject() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.Contact_ObjectVector_firstObject(swigCPtr);
	    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
	    return ret;
	  }
	
	  public Contact lastObject() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.Contact_ObjectVector_lastObject(swigCPtr);
	    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
	    return ret;
	  }
	
	  public void addObject(Contact o) {
	    NORSANEXToolKitPINVOKE.Contact_ObjectVector_addObject(swigCPtr, Contact.getCPtr(o));
	  }
	
	  /// <summary>
	  /// The index goes to the native vector with no range check on this side; the same holds for
	  /// insert and replace.
	  /// </summary>
	  public void removeObjectAtIndex(ulong i) {
	    NORSANEXToolKitPINVOKE.Contact_ObjectVector_removeObjectAtIndex(swigCPtr, i);
	  }
	
	  public void insertObjectAtIndex(Contact o, ulong i) {
	    NORSANEXToolKitPINVOKE.Contact_ObjectVector_insertObjectAtIndex(swigCPtr, Contact.getCPtr(o), i);
	  }
	
	  public void replaceObjectAtIndex(Contact o, ulong i) {
	    NORSANEXToolKitPINVOKE.Contact_ObjectVector_replaceObjectAtIndex(swigCPtr, Contact.getCPtr(o), i);
	  }
	
	  public void removeAllObjects() {
	    NORSANEXToolKitPINVOKE.Contact_ObjectVector_removeAllObjects(swigCPtr);
	  }
	
	}
}
