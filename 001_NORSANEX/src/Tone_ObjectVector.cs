/*
 * Wraps a native vector of Tone objects. Count and positions are UInt64, and objectAtIndex backs
 * the ObjectVectorBase members. Tones read out are wrapped with ownership off, so the vector keeps
 * owning them. indexOfObject returns NotFound on no match, and indexesOfObject returns every match
 * in an owned UInt64_Vector.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class Tone_ObjectVector : ObjectVectorBase<Tone>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for vectors made by either public constructor, so Dispose deletes them.
  /// </summary>
  protected bool swigCMemOwn;

  internal Tone_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Tone_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~Tone_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes the vector; Tone wrappers handed out earlier do not own their objects and are
          // not deleted here.
          NORSANEXToolKitPINVOKE.delete_Tone_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returned by indexOfObject when the tone is absent; index zero is valid.
  /// </summary>
  public static UInt64 NotFound {
    get { 
      // Fetched from native code on each read, so compare an indexOfObject result to this value
      // rather than to a fixed number.
      UInt64 ret = NORSANEXToolKitPINVOKE.Tone_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Tone_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Tone_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the given vector into a new owned native vector; a null argument passes a null pointer.
  /// </summary>
  public Tone_ObjectVector(Tone_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Tone_ObjectVector__SWIG_1(Tone_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.Tone_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Tone o) {
    // Compares by the native pointer the Tone wrapper holds; a null tone passes a zero pointer.
    bool ret = NORSANEXToolKitPINVOKE.Tone_ObjectVector_containsObject(swigCPtr, Tone.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(Tone o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.Tone_ObjectVector_indexOfObject(swigCPtr, Tone.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Tone o) {
    // Each call returns a new owned vector of positions, which the caller should dispose.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Tone_ObjectVector_indexesOfObject(swigCPtr, Tone.getCPtr(o)), true);
    return ret;
  }

  public override Tone objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Tone_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer gives null; any other pointer is wrapped without ownership.
    Tone ret = (cPtr == IntPtr.Zero) ? null : new Tone(cPtr, false);
    return ret;
  }

  public Tone firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Tone_ObjectVector_firstObject(swigCPtr);
    // Null when the native call returns no object, for example on an empty vector.
    Tone ret = (cPtr == IntPtr.Zero) ? null : new Tone(cPtr, false);
    return ret;
  }

  public Tone lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Tone_ObjectVector_lastObject(swigCPtr);
    Tone ret = (cPtr == IntPtr.Zero) ? null : new Tone(cPtr, false);
    return ret;
  }

  public void addObject(Tone o) {
    // Only the native pointer is passed on; the C# Tone wrapper is not stored.
    NORSANEXToolKitPINVOKE.Tone_ObjectVector_addObject(swigCPtr, Tone.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.Tone_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Tone o, UInt64 i) {
    // Object first, then index; replaceObjectAtIndex uses the same order.
    NORSANEXToolKitPINVOKE.Tone_ObjectVector_insertObjectAtIndex(swigCPtr, Tone.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Tone o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Tone_ObjectVector_replaceObjectAtIndex(swigCPtr, Tone.getCPtr(o), i);
  }

  public void removeAllObjects() {
    // Empties the native vector; Tone wrappers read earlier keep their old pointers.
    NORSANEXToolKitPINVOKE.Tone_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
