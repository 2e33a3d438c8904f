/*
 * Wraps a native vector of Note objects, with each member forwarding to NORSANEXToolKitPINVOKE.
 * Indexes and counts are UInt64. indexOfObject reports NotFound for an absent note, and
 * indexesOfObject returns every matching index in an owning UInt64_Vector. Notes read out of the
 * vector are wrapped without ownership, so disposing them never frees the native note.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class Note_ObjectVector : ObjectVectorBase<Note>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Note_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Note_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~Note_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Note_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returned by indexOfObject when the note is absent; index zero is valid.
  /// </summary>
  public static UInt64 NotFound {
    get { 
      UInt64 ret = NORSANEXToolKitPINVOKE.Note_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Note_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Note_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a new owning native vector from the given one. Only this constructor checks for a
  /// pending exception, which is thrown after the new wrapper already owns its pointer.
  /// </summary>
  public Note_ObjectVector(Note_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Note_ObjectVector__SWIG_1(Note_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.Note_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Note o) {
    bool ret = NORSANEXToolKitPINVOKE.Note_ObjectVector_containsObject(swigCPtr, Note.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// Compare the result with NotFound, not with a negative value, since the type is unsigned.
  /// </summary>
  public UInt64 indexOfObject(Note o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.Note_ObjectVector_indexOfObject(swigCPtr, Note.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Note o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Note_ObjectVector_indexesOfObject(swigCPtr, Note.getCPtr(o)), true);
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null. Any other pointer gets a Note created with false, so that
  /// wrapper's Dispose leaves the native note in place. firstObject and lastObject follow the same
  /// rule.
  /// </summary>
  public override Note objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Note_ObjectVector_objectAtIndex(swigCPtr, pos);
    Note ret = (cPtr == IntPtr.Zero) ? null : new Note(cPtr, false);
    return ret;
  }

  public Note firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Note_ObjectVector_firstObject(swigCPtr);
    Note ret = (cPtr == IntPtr.Zero) ? null : new Note(cPtr, false);
    return ret;
  }

  public Note lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Note_ObjectVector_lastObject(swigCPtr);
    Note ret = (cPtr == IntPtr.Zero) ? null : new Note(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Only the note's handle is passed, and a null note goes as a zero handle.
  /// </summary>
  public void addObject(Note o) {
    NORSANEXToolKitPINVOKE.Note_ObjectVector_addObject(swigCPtr, Note.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.Note_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Note o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Note_ObjectVector_insertObjectAtIndex(swigCPtr, Note.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Note o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Note_ObjectVector_replaceObjectAtIndex(swigCPtr, Note.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Note_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
