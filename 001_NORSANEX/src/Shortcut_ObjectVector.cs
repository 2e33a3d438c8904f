/*
 * Wraps a native vector of Shortcut objects in a managed class. Every member passes the stored
 * pointer swigCPtr to a matching NORSANEXToolKitPINVOKE entry point and converts the result.
 * Elements come back as Shortcut wrappers built with cMemoryOwn false. The vector wrapper hands
 * its own native object to delete only when swigCMemOwn is set. Dispose then zeroes swigCPtr, so
 * any later member call passes a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Shortcut_ObjectVector : ObjectVectorBase<Shortcut>, IDisposable
{
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable for the
  /// length of each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native vector. Dispose clears it before the
  /// delete call, so a second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal Shortcut_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector maps to a zero handle, so native entry points can be called with a null argument
  /// without a separate check.
  /// </summary>
  internal static HandleRef getCPtr(Shortcut_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Shortcut_ObjectVector() {  Dispose();  }

  /// <summary>
  /// Runs from user code and from the finalizer. Once the handle is zero, later calls do nothing
  /// beyond SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Shortcut_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read from native code on every access rather than cached.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Shortcut_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Shortcut_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy is built and wrapped as owning before the body runs. Any exception left in
  /// SWIGPendingException is rethrown only after that.
  /// </summary>
  public Shortcut_ObjectVector(Shortcut_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Shortcut_ObjectVector__SWIG_1(Shortcut_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Shortcut o) {
    bool ret = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_containsObject(swigCPtr, Shortcut.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(Shortcut o) {
    ulong ret = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_indexOfObject(swigCPtr, Shortcut.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Shortcut o) {
    // The index vector is wrapped with ownership true, so it belongs to the caller, unlike the
    // element wrappers below.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_indexesOfObject(swigCPtr, Shortcut.getCPtr(o)), true);
    return ret;
  }

  public override Shortcut objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null. Otherwise the Shortcut wrapper is built with cMemoryOwn false,
    // so it does not own the element.
    Shortcut ret = (cPtr == IntPtr.Zero) ? null : new Shortcut(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Uses the same zero-to-null, non-owning conversion as objectAtIndex.
  /// </summary>
  public Shortcut firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_firstObject(swigCPtr);
    Shortcut ret = (cPtr == IntPtr.Zero) ? null : new Shortcut(cPtr, false);
    return ret;
  }

  public Shortcut lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_lastObject(swigCPtr);
    Shortcut ret = (cPtr == IntPtr.Zero) ? null : new Shortcut(cPtr, false);
    return ret;
  }

  public void addObject(Shortcut o) {
    NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_addObject(swigCPtr, Shortcut.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  /// <summary>
  /// The object comes first and the index second, both passed through unchanged.
  /// </summary>
  public void insertObjectAtIndex(Shortcut o, ulong i) {
    NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_insertObjectAtIndex(swigCPtr, Shortcut.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Shortcut o, ulong i) {
    NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_replaceObjectAtIndex(swigCPtr, Shortcut.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Shortcut_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
