/*
 * Follows the same pattern as Contac_AutoPointer, but for
 * ContactOperationImportInContactDesktopAppData: a HandleRef plus an ownership flag that either
 * owns or borrows a native auto-pointer. The three public constructors build an empty pointer, a
 * pointer from an operation, or a copy of another auto-pointer, and each one takes ownership of
 * the new native instance. __ref__ and unsafePointer hand out wrappers of the pointee that do not
 * own it, and isNull and isNotNull query the native side directly.
 */
namespace NORSANEX
{
	using System;
	using System.Runtime.InteropServices;
	
	public class ContactOperationImportInContactDesktopAppData_AutoPointer : IDisposable {
	  private HandleRef swigCPtr;
	  protected bool swigCMemOwn;
	
	  internal ContactOperationImportInContactDesktopAppData_AutoPointer(IntPtr cPtr, bool cMemoryOwn) 
	  {
	    swigCMemOwn = cMemoryOwn;
	    swigCPtr = new HandleRef (this, cPtr);
	  }
	
	  internal static HandleRef getCPtr(ContactOperationImportInContactDesktopAppData_AutoPointer obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	
	  ~ContactOperationImportInContactDesktopAppData_AutoPointer() {
	    Dispose();
	  }
	
	  public virtual void Dispose() {
		// lock(this) serializes Dispose calls. The first caller to enter zeroes the handle, so a
		// repeated call skips the native delete.
		lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			if (swigCMemOwn) {
			  swigCMemOwn = false;
			  NORSANEXToolKitPINVOKE.delete_ContactOperationImportInContactDesktopAppData_AutoPointer(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
		}
	  }
	
	  public ContactOperationImportInContactDesktopAppData_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_ContactOperationImportInContactDesktopAppData_AutoPointer__SWIG_0(), true) {
	  }
	
	  public ContactOperationImportInContactDesktopAppData_AutoPointer(ContactOperationImportInContactDesktopAppData ptr) : this(NORSANEXToolKitPINVOKE.new_ContactOperationImportInContactDesktopAppData_AutoPointer__SWIG_1(ContactOperationImportInContactDesktopAppData.getCPtr(ptr)), true) {
	  }
	
	  public ContactOperationImportInContactDesktopAppData_AutoPointer(ContactOperationImportInContactDesktopAppData_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_ContactOperationImportInContactDesktopAppData_AutoPointer__SWIG_2(ContactOperationImportInContactDesktopAppData_AutoPointer.getCPtr(arp)), true) {
	    // Among the constructors in this class, only this copy constructor checks for an exception
	    // left pending by the native call.
	    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
	  }
	
	  public ContactOperationImportInContactDesktopAppData __ref__() {
	    ContactOperationImportInContactDesktopAppData ret = new ContactOperationImportInContactDesktopAppData(NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_AutoPointer___ref__(swigCPtr), false);
	    return ret;
	  }
	
	  public ContactOperationImportInContactDesktopAppData unsafePointer() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_AutoPointer_unsafePointer(swigCPtr);
	    // A zero pointer yields null here, so callers can test the result, whereas __ref__ wraps
	    // whatever pointer it receives.
	    ContactOperationImportInContactDesktopAppData ret = (cPtr == IntPtr.Zero) ? null : new ContactOperationImportInContactDesktopAppData(cPtr, false);
	    return ret;
	  }
	
	  public bool isNull() {
	    bool ret = NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_AutoPointer_isNull(swigCPtr);
	    return ret;
	  }
	
	  public bool isNotNull() {
	    bool ret = NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_AutoPointer_isNotNull(swigCPtr);
	    return ret;
	  }
	
	}
}
