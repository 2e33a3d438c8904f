namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// An account that holds contacts: local, iCloud or Facebook.
/// </summary>
public class ContactStore : BasicObject {
  private HandleRef swigCPtr;

  internal ContactStore(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactStore_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactStore() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactStore(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public enum Kind {
    KindUnknown,
    KindLocal,
    KindiCloud,
    KindFacebook
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.ContactStore_uid(swigCPtr);
    return ret;
  }

  public ContactStore.Kind kind() {
    ContactStore.Kind ret = (ContactStore.Kind)NORSANEXToolKitPINVOKE.ContactStore_kind(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.ContactStore_name(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The store's groups, its "all contacts" group first. Caller owns the returned vector wrapper.
  /// </summary>
  public ContactGroup_ObjectVector groups() {
    ContactGroup_ObjectVector ret = new ContactGroup_ObjectVector(NORSANEXToolKitPINVOKE.ContactStore_groups(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The group of all the store's contacts; borrowed from the store.
  /// </summary>
  public ContactGroup groupAll() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactStore_groupAll(swigCPtr);
    ContactGroup ret = (cPtr == IntPtr.Zero) ? null : new ContactGroup(cPtr, false);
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

  public ContactStore.Kind StoreKind {
    get {
      if (!HasSwigHandle()) {
        return Kind.KindUnknown;
      }
      return this.kind();
    }
  }

  public string Name {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.name() ?? "";
    }
  }

  private List<ContactGroup> _Groups;
  /// <summary>
  /// Read once and kept, so the list the views bind to stays the same object.
  /// </summary>
  public List<ContactGroup> Groups {
    get {
      if (_Groups == null) {
        _Groups = HasSwigHandle() ? groups().ToList() : new List<ContactGroup>();
      }
      return _Groups;
    }
  }

  public ContactGroup GroupAll {
    get {
      if (!HasSwigHandle()) {
        return null;
      }
      return this.groupAll();
    }
  }
}

}
