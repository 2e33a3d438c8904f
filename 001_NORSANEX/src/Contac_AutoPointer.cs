/*
 * Wraps a native auto-pointer to a Contact, keeping its address in a HandleRef along with a flag
 * that says whether this wrapper must delete the native object. The public constructors create
 * native instances that the wrapper owns, while the internal one adopts an existing pointer with
 * whatever ownership the caller passes. Dispose is reached explicitly or from the finalizer, frees
 * owned memory once and then zeroes the handle.
 */
namespace NORSANEX
{
	using System;
	using System.Runtime.InteropServices;
	
	public class Contac_AutoPointer : IDisposable {
	  private HandleRef swigCPtr;
	  protected bool swigCMemOwn;
	
	  internal Contac_AutoPointer(IntPtr cPtr, bool cMemoryOwn) 
	  {
	    swigCMemOwn = cMemoryOwn;
	    swigCPtr = new HandleRef (this, cPtr);
	  }
	
	  /// <summary>
	  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
	  /// .NET throwing a NullReferenceException here.
	  /// </summary>
	  internal static HandleRef getCPtr(Contac_AutoPointer obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	
	  ~Contac_AutoPointer() {
	    Dispose();
	  }
	
	  public virtual void Dispose() {
		lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			if (swigCMemOwn) {
			  swigCMemOwn = false;
			  NORSANEXToolKitPINVOKE.delete_Contac_AutoPointer(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
		}
	  }
	
	  public Contac_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_Contac_AutoPointer__SWIG_0(), true) {
	  }
	
	  public Contac_AutoPointer(Contact ptr) : this(NORSANEXToolKitPINVOKE.new_Contac_AutoPointer__SWIG_1(Contact.getCPtr(ptr)), true) {
	  }
	
	  public Contac_AutoPointer(Contac_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_Contac_AutoPointer__SWIG_2(Contac_AutoPointer.getCPtr(arp)), true) {
	    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
	  }
	
	  public Contact __ref__() {
	    // Unlike unsafePointer, this wraps the result even when the native pointer is zero. It
	    // passes false, so disposing the returned Contact never deletes the native object.
	    Contact ret = new Contact(NORSANEXToolKitPINVOKE.Contac_AutoPointer___ref__(swigCPtr), false);
	    return ret;
	  }
	
	  public Contact unsafePointer() {
	    IntPtr cPtr = NORSANEXToolKitPINVOKE.Contac_AutoPointer_unsafePointer(swigCPtr);
	    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
	    return ret;
	  }
	
	  public bool isNull() {
	    bool ret = NORSANEXToolKitPINVOKE.Contac_AutoPointer_isNull(swigCPtr);
	    return ret;
	  }
	
	  public bool isNotNull() {
	    bool ret = NORSANEXToolKitPINVOKE.Contac_AutoPointer_isNotNull(swigCPtr);
	    return ret;
	  }
	
	}
}
