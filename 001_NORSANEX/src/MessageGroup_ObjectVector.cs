/*
 * Wraps a native ordered list of MessageGroup objects and fills in ObjectVectorBase's count and
 * objectAtIndex. Each method is a single P/Invoke call on swigCPtr, so the native list holds all
 * the data. Returned groups do not own their native objects, whereas index vectors and lists built
 * by the copy constructor are owned and freed on Dispose.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MessageGroup_ObjectVector : ObjectVectorBase<MessageGroup>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MessageGroup_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageGroup_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageGroup_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, and the handle is reset, so repeated
  /// or finalizer-driven calls are harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MessageGroup_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  static public UInt64 NotFound {
    get {
      UInt64 ret = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public MessageGroup_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_MessageGroup_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null source sends a zero handle to the native constructor. Errors it records are rethrown
  /// here after the wrapper is built.
  /// </summary>
  public MessageGroup_ObjectVector(MessageGroup_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_MessageGroup_ObjectVector__SWIG_1(MessageGroup_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(MessageGroup o) {
    bool ret = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_containsObject(swigCPtr, MessageGroup.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// Unsigned result, so no negative value can mark a missing group.
  /// </summary>
  public UInt64 indexOfObject(MessageGroup o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_indexOfObject(swigCPtr, MessageGroup.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// This returns an owned UInt64_Vector, unlike the element getters, so disposing it frees its
  /// native memory.
  /// </summary>
  public UInt64_Vector indexesOfObject(MessageGroup o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_indexesOfObject(swigCPtr, MessageGroup.getCPtr(o)), true);
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null, and anything else becomes a borrowed MessageGroup wrapper.
  /// </summary>
  public override MessageGroup objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_objectAtIndex(swigCPtr, pos);
    MessageGroup ret = (cPtr == IntPtr.Zero) ? null : new MessageGroup(cPtr, false);
    return ret;
  }

  public MessageGroup firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_firstObject(swigCPtr);
    MessageGroup ret = (cPtr == IntPtr.Zero) ? null : new MessageGroup(cPtr, false);
    return ret;
  }

  public MessageGroup lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_lastObject(swigCPtr);
    MessageGroup ret = (cPtr == IntPtr.Zero) ? null : new MessageGroup(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The group is passed by native handle alone. The list keeps no managed reference, and HandleRef
  /// only keeps o alive during the call.
  /// </summary>
  public void addObject(MessageGroup o) {
    NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_addObject(swigCPtr, MessageGroup.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  /// <summary>
  /// Insertion position i is unsigned and checked, if at all, only by native code.
  /// </summary>
  public void insertObjectAtIndex(MessageGroup o, UInt64 i) {
    NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_insertObjectAtIndex(swigCPtr, MessageGroup.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(MessageGroup o, UInt64 i) {
    NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_replaceObjectAtIndex(swigCPtr, MessageGroup.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.MessageGroup_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
