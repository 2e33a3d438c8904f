/*
 * Lets managed code hold and edit a native dictionary whose keys are strings and whose values are
 * MessageGroup objects. All state lives on the native side; this class keeps only the pointer and
 * a flag saying whether it must delete that pointer when disposed. Reads and writes go straight to
 * NORSANEXToolKitPINVOKE, and most of them check the pending-exception slot afterwards so a native
 * failure surfaces as a managed exception at the call site. Once the wrapper is disposed, the
 * stored handle is zero and later calls pass a null pointer to native code.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class String_MessageGroup_ObjectMap : ObjectMapBase<string, MessageGroup>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal String_MessageGroup_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_MessageGroup_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_MessageGroup_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serializes concurrent Dispose calls so the ownership check, the delete and the zeroing of
    // the handle run as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_MessageGroup_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including when the handle was already zero, so an explicitly disposed
      // wrapper is not finalized later.
      GC.SuppressFinalize(this);
    }
  }

  public String_MessageGroup_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_MessageGroup_ObjectMap__SWIG_0(), true) {
  }

  public String_MessageGroup_ObjectMap(String_MessageGroup_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_MessageGroup_ObjectMap__SWIG_1(String_MessageGroup_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public MessageGroup_ObjectVector allValues() {
    // The vector wrapper owns the native result, so the caller should dispose it; no
    // pending-exception check follows this call.
    MessageGroup_ObjectVector ret = new MessageGroup_ObjectVector(NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected MessageGroup _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap__objectForKey(swigCPtr, key);
    MessageGroup ret = (cPtr == IntPtr.Zero) ? null : new MessageGroup(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(MessageGroup arg0, string key) {
    // The value is passed by its native handle together with the key; the MessageGroup wrapper's
    // own ownership flag is not changed here.
    NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_setObjectForKey(swigCPtr, MessageGroup.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.String_MessageGroup_ObjectMap_removeAllObjects(swigCPtr);
  }

}
}
