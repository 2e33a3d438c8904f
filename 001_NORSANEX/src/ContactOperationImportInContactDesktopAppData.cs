/*
 * Exposes a native import-operation object that holds a Contact and an Error, layered on
 * BasicObject. The constructor gives BasicObject the pointer produced by the upcast call, while
 * this class keeps the original pointer for its own native calls. Dispose releases this layer
 * first and then calls base.Dispose.
 */
namespace NORSANEX
{
	using System;
	using System.Runtime.InteropServices;
	
	public class ContactOperationImportInContactDesktopAppData : BasicObject {
	  private HandleRef swigCPtr;
	
	  internal ContactOperationImportInContactDesktopAppData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_SWIGUpcast(cPtr), cMemoryOwn) 
	  {
	    swigCPtr = new HandleRef (this, cPtr);
	  }
	
	  internal static HandleRef getCPtr(ContactOperationImportInContactDesktopAppData obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	
	  ~ContactOperationImportInContactDesktopAppData() {
	    Dispose();
	  }
	
	  public override void Dispose() {
		lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			// swigCMemOwn is declared in BasicObject, so both layers share it, and it is cleared
			// here before the base Dispose runs.
			if (swigCMemOwn) {
			  swigCMemOwn = false;
			  NORSANEXToolKitPINVOKE.delete_ContactOperationImportInContactDesktopAppData(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
		  base.Dispose();
		}
	  }
	
	
	  public static string ErrorDomain {
	    get {
	      string ret = NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_ErrorDomain_get();
	      return ret;
	    } 
	  }
	
	
	  public Contact contact() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_contact(swigCPtr);
	    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
	    return ret;
	  }
	
	
	  public Error error() {
	    // Passing true gives the caller ownership of the returned Error, so disposing it deletes
	    // the native object it wraps.
	    Error ret = new Error(NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_error__SWIG_0(swigCPtr), true);
	    return ret;
	  }
	
	
	  public void error(Error value) {
	    // Error.getCPtr turns a null value into a zero pointer, and any exception the native call
	    // leaves pending is rethrown on the next line.
	    NORSANEXToolKitPINVOKE.ContactOperationImportInContactDesktopAppData_error__SWIG_1(swigCPtr, Error.getCPtr(value));      
		
	    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
	  }
	
	
	  public ContactOperationImportInContactDesktopAppData(Contact contact) : this(NORSANEXToolKitPINVOKE.new_ContactOperationImportInContactDesktopAppData(Contact.getCPtr(contact)), true) {
	  }
	
	}
}
