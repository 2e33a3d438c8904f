/*
 * Wraps a native vector of MessagePiece objects behind the ObjectVectorBase interface, and every
 * operation is forwarded to NORSANEXToolKitPINVOKE with the pointer held in swigCPtr. Elements
 * read back come as non-owning wrappers. The public constructors and indexesOfObject produce
 * objects this side owns. Dispose and the finalizer share one path that deletes the native vector
 * at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class MessagePiece_ObjectVector : ObjectVectorBase< MessagePiece >, IDisposable
{
	/// <summary>
	/// HandleRef pairs the native pointer with this wrapper, so the wrapper is not collected while
	/// a native call using it is still running.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True when this wrapper must delete the native vector; both public constructors pass true.
	/// </summary>
	protected bool swigCMemOwn;

	internal MessagePiece_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
	swigCMemOwn = cMemoryOwn;
	swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
	/// NullReferenceException being thrown here.
	/// </summary>
	internal static HandleRef getCPtr(MessagePiece_ObjectVector obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~MessagePiece_ObjectVector() {
		Dispose();
	}

	public virtual void Dispose() {
lock(this) {
		if (swigCPtr.Handle != IntPtr.Zero) {
		// The flag is cleared before the delete call, so a later Dispose or the finalizer skips
		// the delete.
		if (swigCMemOwn) {
			swigCMemOwn = false;
			NORSANEXToolKitPINVOKE.delete_MessagePiece_ObjectVector(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		GC.SuppressFinalize(this);
}
}

  static public ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public MessagePiece_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_MessagePiece_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null argument goes to the native copy as a zero handle. Any exception the native side
  /// recorded during the call is rethrown here.
  /// </summary>
  public MessagePiece_ObjectVector(MessagePiece_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_MessagePiece_ObjectVector__SWIG_1(MessagePiece_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(MessagePiece o) {
    bool ret = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_containsObject(swigCPtr, MessagePiece.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(MessagePiece o) {
    ulong ret = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_indexOfObject(swigCPtr, MessagePiece.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(MessagePiece o) {
    // The index vector is wrapped with ownership true, so the caller is responsible for it.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_indexesOfObject(swigCPtr, MessagePiece.getCPtr(o)), true);
    return ret;
  }

  public override MessagePiece objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_objectAtIndex(swigCPtr, pos);
    // The element wrapper has ownership false, so disposing it never deletes the element; a zero
    // pointer becomes null.
    MessagePiece ret = (cPtr == IntPtr.Zero) ? null : new MessagePiece(cPtr, false);
    return ret;
  }

  public MessagePiece firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_firstObject(swigCPtr);
    MessagePiece ret = (cPtr == IntPtr.Zero) ? null : new MessagePiece(cPtr, false);
    return ret;
  }

  public MessagePiece lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_lastObject(swigCPtr);
    MessagePiece ret = (cPtr == IntPtr.Zero) ? null : new MessagePiece(cPtr, false);
    return ret;
  }

  public void addObject(MessagePiece o) {
    NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_addObject(swigCPtr, MessagePiece.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(MessagePiece o, ulong i) {
    NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_insertObjectAtIndex(swigCPtr, MessagePiece.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(MessagePiece o, ulong i) {
    NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_replaceObjectAtIndex(swigCPtr, MessagePiece.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.MessagePiece_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
