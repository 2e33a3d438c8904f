/*
 * Wraps a native vector of voicemail objects. Count and positions are UInt64, and objectAtIndex
 * backs the ObjectVectorBase members. Items read out are wrapped with ownership off, so the vector
 * keeps owning them. indexOfObject returns NotFound when there is no match, and indexesOfObject
 * returns every matching position in an owned UInt64_Vector.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class VoiceMail_ObjectVector : ObjectVectorBase<VoiceMail>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for vectors made by either public constructor, which Dispose then deletes.
  /// </summary>
  protected bool swigCMemOwn;

  internal VoiceMail_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VoiceMail_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~VoiceMail_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes the vector; VoiceMail wrappers handed out earlier do not own their objects and
          // are not deleted here.
          NORSANEXToolKitPINVOKE.delete_VoiceMail_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returned by indexOfObject when the voicemail is absent; index zero is valid.
  /// </summary>
  public static UInt64 NotFound {
    get { 
      // Fetched from native code on each read, so compare an indexOfObject result to this value
      // rather than to a fixed number.
      UInt64 ret = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public VoiceMail_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_VoiceMail_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the given vector into a new native vector that this wrapper owns; a null argument
  /// passes a null pointer, and any native error raised is rethrown after construction.
  /// </summary>
  public VoiceMail_ObjectVector(VoiceMail_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_VoiceMail_ObjectVector__SWIG_1(VoiceMail_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(VoiceMail o) {
    // Items are compared by the native pointers the wrappers hold; a null argument passes a zero
    // pointer.
    bool ret = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_containsObject(swigCPtr, VoiceMail.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(VoiceMail o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_indexOfObject(swigCPtr, VoiceMail.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(VoiceMail o) {
    // The result is owned by the caller, so each call gives a new UInt64_Vector to dispose.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_indexesOfObject(swigCPtr, VoiceMail.getCPtr(o)), true);
    return ret;
  }

  public override VoiceMail objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null rather than a wrapper over nothing; a real pointer is wrapped
    // without ownership.
    VoiceMail ret = (cPtr == IntPtr.Zero) ? null : new VoiceMail(cPtr, false);
    return ret;
  }

  public VoiceMail firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_firstObject(swigCPtr);
    // Null when the native call returns no object, for example on an empty vector.
    VoiceMail ret = (cPtr == IntPtr.Zero) ? null : new VoiceMail(cPtr, false);
    return ret;
  }

  public VoiceMail lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_lastObject(swigCPtr);
    VoiceMail ret = (cPtr == IntPtr.Zero) ? null : new VoiceMail(cPtr, false);
    return ret;
  }

  public void addObject(VoiceMail o) {
    // Passes the item's native pointer; the C# wrapper of the item is not kept by the vector.
    NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_addObject(swigCPtr, VoiceMail.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    // Positions are UInt64; no pending-error check follows this call.
    NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(VoiceMail o, UInt64 i) {
    // Argument order is object first, then index, the same as in replaceObjectAtIndex.
    NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_insertObjectAtIndex(swigCPtr, VoiceMail.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(VoiceMail o, UInt64 i) {
    NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_replaceObjectAtIndex(swigCPtr, VoiceMail.getCPtr(o), i);
  }

  public void removeAllObjects() {
    // Empties the native vector; item wrappers read earlier still hold their old pointers.
    NORSANEXToolKitPINVOKE.VoiceMail_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
