namespace NORSANEX {

using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// The root of the native objects. Two wrappers are equal when they point to the same native
/// object.
/// </summary>
public class BasicObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BasicObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicObject() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_BasicObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// False for a wrapper made without a native object, or once disposed.
  /// </summary>
  public bool HasSwigHandle() {
    return swigCPtr.Handle != IntPtr.Zero;
  }

  public virtual void retain() {
    NORSANEXToolKitPINVOKE.BasicObject_retain(swigCPtr);
  }

  public virtual void release() {
    NORSANEXToolKitPINVOKE.BasicObject_release(swigCPtr);
  }

  public virtual void dispose() {
    NORSANEXToolKitPINVOKE.BasicObject_dispose(swigCPtr);
  }

  public bool isKindOfClass(string className) {
    bool ret = NORSANEXToolKitPINVOKE.BasicObject_isKindOfClass(swigCPtr, className);
    return ret;
  }

  /// <summary>
  /// A wrapper of type T over the same native object, which it does not own; null when the
  /// native object is not a T (callers test the result, e.g. an operation of another kind).
  /// </summary>
  public T convertToType<T>() where T : BasicObject {
    if (!isKindOfClass(typeof(T).Name)) {
      return null;
    }
    return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { swigCPtr.Handle, false }, null);
  }

  public override bool Equals(object obj) {
    var other = obj as BasicObject;
    return other != null && other.swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public static bool operator ==(BasicObject a, BasicObject b) {
    return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
  }

  public static bool operator !=(BasicObject a, BasicObject b) {
    return !(a == b);
  }
}

}
