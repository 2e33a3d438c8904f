/*
 * Wraps a native contact group and exposes its store and its contacts; the properties guard each
 * native read with HasSwigHandle and give 0, "n/a", null or an empty list when there is no native
 * object.
 */
namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A group of contacts in a contact store.
/// </summary>
public class ContactGroup : BasicObject {
  private HandleRef swigCPtr;

  internal ContactGroup(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactGroup() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.ContactGroup_uid(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.ContactGroup_name(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The store that holds the group; borrowed from it.
  /// </summary>
  public ContactStore store() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactGroup_store(swigCPtr);
    // A zero pointer gives null rather than an empty wrapper, and cMemoryOwn false means disposing
    // the result leaves the store alive.
    ContactStore ret = (cPtr == IntPtr.Zero) ? null : new ContactStore(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Caller owns the returned vector wrapper.
  /// </summary>
  public Contact_ObjectVector contacts() {
    Contact_ObjectVector ret = new Contact_ObjectVector(NORSANEXToolKitPINVOKE.ContactGroup_contacts(swigCPtr), true);
    return ret;
  }

  public long Uid {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.uid();
    }
  }

  public string Name {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      // The ?? turns a native null into an empty string, so "n/a" only ever means there is no
      // native object.
      return this.name() ?? "";
    }
  }

  public ContactStore Store {
    get {
      if (!HasSwigHandle()) {
        return null;
      }
      return this.store();
    }
  }

  public List<Contact> Contacts {
    get {
      if (!HasSwigHandle()) {
        return new List<Contact>();
      }
      // Builds a new List on every read, unlike ContactStore.Groups, which keeps its first list,
      // so a bound view sees a different object each time.
      return this.contacts().ToList();
    }
  }
}

}
