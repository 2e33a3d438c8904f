/*
 * Wraps a native vector of Message objects for ObjectVectorBase, and each method passes swigCPtr
 * to its matching NORSANEXToolKitPINVOKE entry. Lookups return non-owning Message wrappers. New
 * vectors and index lists are owned by the wrapper that receives them. Dispose, reached directly
 * or from the finalizer, deletes the native vector only while this wrapper still owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Message_ObjectVector : ObjectVectorBase< Message >, IDisposable
{
	private HandleRef swigCPtr;
	/// <summary>
	/// Decides whether Dispose calls delete_Message_ObjectVector. Non-owning wrappers only drop
	/// their handle.
	/// </summary>
	protected bool swigCMemOwn;

	internal Message_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
	swigCMemOwn = cMemoryOwn;
	swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Other wrappers use this to pass a Message_ObjectVector to native code; null becomes a zero
	/// pointer.
	/// </summary>
	internal static HandleRef getCPtr(Message_ObjectVector obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~Message_ObjectVector() {
		Dispose();
	}

	public virtual void Dispose() {
lock(this) {
		if (swigCPtr.Handle != IntPtr.Zero) {
		if (swigCMemOwn) {
			// Cleared before deleting, so repeated Dispose calls cannot delete the same native
			// vector twice.
			swigCMemOwn = false;
			NORSANEXToolKitPINVOKE.delete_Message_ObjectVector(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		GC.SuppressFinalize(this);
}
}

  /// <summary>
  /// Fetched from native code on each access, not cached.
  /// </summary>
  static public ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.Message_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Message_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Message_ObjectVector__SWIG_0(), true) {
  }

  public Message_ObjectVector(Message_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Message_ObjectVector__SWIG_1(Message_ObjectVector.getCPtr(objectVector)), true) {
    // Rethrows an exception left pending by the native copy constructor, for example one raised
    // while copying a null source.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Message_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Message o) {
    bool ret = NORSANEXToolKitPINVOKE.Message_ObjectVector_containsObject(swigCPtr, Message.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(Message o) {
    ulong ret = NORSANEXToolKitPINVOKE.Message_ObjectVector_indexOfObject(swigCPtr, Message.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Message o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Message_ObjectVector_indexesOfObject(swigCPtr, Message.getCPtr(o)), true);
    return ret;
  }

  public override Message objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Message_ObjectVector_objectAtIndex(swigCPtr, pos);
    // Returned with ownership false: the Message stays alive independently of this wrapper's
    // Dispose, and a zero pointer yields null.
    Message ret = (cPtr == IntPtr.Zero) ? null : new Message(cPtr, false);
    return ret;
  }

  public Message firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Message_ObjectVector_firstObject(swigCPtr);
    Message ret = (cPtr == IntPtr.Zero) ? null : new Message(cPtr, false);
    return ret;
  }

  public Message lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Message_ObjectVector_lastObject(swigCPtr);
    Message ret = (cPtr == IntPtr.Zero) ? null : new Message(cPtr, false);
    return ret;
  }

  public void addObject(Message o) {
    NORSANEXToolKitPINVOKE.Message_ObjectVector_addObject(swigCPtr, Message.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.Message_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Message o, ulong i) {
    NORSANEXToolKitPINVOKE.Message_ObjectVector_insertObjectAtIndex(swigCPtr, Message.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Message o, ulong i) {
    NORSANEXToolKitPINVOKE.Message_ObjectVector_replaceObjectAtIndex(swigCPtr, Message.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Message_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
