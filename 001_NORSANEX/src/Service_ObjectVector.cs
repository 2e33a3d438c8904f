/*
 * Managed handle to a native ordered collection of Service objects, exposed through
 * ObjectVectorBase<Service> by overriding count and objectAtIndex. Unlike the BasicObject
 * wrappers, it keeps its own ownership flag and has no base Dispose to call. Every element
 * accessor wraps the native pointer as a non-owning Service, or returns null when the pointer is
 * zero. Disposing those element wrappers therefore leaves the stored services intact.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Service_ObjectVector : ObjectVectorBase<Service>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Only this class records the pointer and the ownership flag; nothing is passed to
  /// ObjectVectorBase.
  /// </summary>
  internal Service_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Service_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Service_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// This method is virtual rather than an override. The delete runs only for vectors created with
  /// ownership, such as those from the public constructors or from ServiceManager.runningServices.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Service_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read from the native side on each access rather than cached.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.Service_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Service_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Service_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from the given one. A pending native exception is rethrown
  /// once the wrapper exists.
  /// </summary>
  public Service_ObjectVector(Service_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Service_ObjectVector__SWIG_1(Service_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Service_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Service o) {
    bool ret = NORSANEXToolKitPINVOKE.Service_ObjectVector_containsObject(swigCPtr, Service.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(Service o) {
    ulong ret = NORSANEXToolKitPINVOKE.Service_ObjectVector_indexOfObject(swigCPtr, Service.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Service o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Service_ObjectVector_indexesOfObject(swigCPtr, Service.getCPtr(o)), true);
    return ret;
  }

  /// <summary>
  /// pos goes to native code with no managed bounds check. The result is a non-owning Service, or
  /// null for a zero pointer.
  /// </summary>
  public override Service objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_ObjectVector_objectAtIndex(swigCPtr, pos);
    Service ret = (cPtr == IntPtr.Zero) ? null : new Service(cPtr, false);
    return ret;
  }

  public Service firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_ObjectVector_firstObject(swigCPtr);
    Service ret = (cPtr == IntPtr.Zero) ? null : new Service(cPtr, false);
    return ret;
  }

  public Service lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_ObjectVector_lastObject(swigCPtr);
    Service ret = (cPtr == IntPtr.Zero) ? null : new Service(cPtr, false);
    return ret;
  }

  public void addObject(Service o) {
    NORSANEXToolKitPINVOKE.Service_ObjectVector_addObject(swigCPtr, Service.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.Service_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Service o, ulong i) {
    NORSANEXToolKitPINVOKE.Service_ObjectVector_insertObjectAtIndex(swigCPtr, Service.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Service o, ulong i) {
    NORSANEXToolKitPINVOKE.Service_ObjectVector_replaceObjectAtIndex(swigCPtr, Service.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Service_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
