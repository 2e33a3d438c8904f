/*
 * Wraps a native contacts service obtained through getInstance and forwards each request to
 * NORSANEXToolKitPINVOKE. Contact arguments are unwrapped with Contact.getCPtr, so a null Contact
 * reaches native code as a zero pointer. The three methods that take string arguments check the
 * pending-exception flag after the native call and rethrow what native code recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactAPI : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; getInstance always passes
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactAPI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactAPI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactAPI() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactAPI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ContactAPI getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactAPI_getInstance();
    ContactAPI ret = (cPtr == IntPtr.Zero) ? null : new ContactAPI(cPtr, false);
    return ret;
  }

  public string GetContactsFolderAsString() {
    string ret = NORSANEXToolKitPINVOKE.ContactAPI_GetContactsFolderAsString(swigCPtr);
    return ret;
  }

  public string GetContactFilenameAsString(Contact contact) {
    string ret = NORSANEXToolKitPINVOKE.ContactAPI_GetContactFilenameAsString(swigCPtr, Contact.getCPtr(contact));
    return ret;
  }

  public bool CreateNewContact(Contact contact, string filePath) {
    bool ret = NORSANEXToolKitPINVOKE.ContactAPI_CreateNewContact(swigCPtr, Contact.getCPtr(contact), filePath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contac_AutoPointer ContactFromIContactFile(string filePath) {
    // Wrapped with ownership true: disposing the returned Contac_AutoPointer deletes the native
    // result, so the caller should dispose it. The wrapper exists before the exception check, so a
    // throw leaves it to its finalizer.
    Contac_AutoPointer ret = new Contac_AutoPointer(NORSANEXToolKitPINVOKE.ContactAPI_ContactFromIContactFile(swigCPtr, filePath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contact_ObjectVector getContacts(string appName, string appVersion) {
    // Also owning, so the whole returned vector is freed when the caller disposes it.
    Contact_ObjectVector ret = new Contact_ObjectVector(NORSANEXToolKitPINVOKE.ContactAPI_getContacts(swigCPtr, appName, appVersion), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
