/*
 * Presents a native vector of Book objects as an ObjectVectorBase<Book>, with each method a single
 * NORSANEXToolKitPINVOKE call on this vector's handle. Book objects read out are unowned wrappers
 * tied to the native vector's lifetime, and adding or replacing passes only an element's handle.
 * Each public constructor yields an owned vector, empty or copied, and Dispose, also run by the
 * finalizer, frees it at most once.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Book_ObjectVector : ObjectVectorBase<Book> , IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector. Wrappers made by the internal constructor with
  /// false only zero their handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Book_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector yields a zero handle, so the copy constructor receives a null pointer rather
  /// than a NullReferenceException.
  /// </summary>
  internal new static HandleRef getCPtr(Book_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Book_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Book_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Compare indexOfObject results with this native value. It is fetched on every access instead of
  /// being cached.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.Book_ObjectVector_NotFound_get();
      return ret;
    }
  }

  public Book_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Book_ObjectVector__SWIG_0(), true) {
  }

  public Book_ObjectVector(Book_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Book_ObjectVector__SWIG_1(Book_ObjectVector.getCPtr(objectVector)), true) {
    // Any exception the native copy left pending is retrieved and thrown after this wrapper has
    // taken ownership.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Book_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Book o) {
    bool ret = NORSANEXToolKitPINVOKE.Book_ObjectVector_containsObject(swigCPtr, Book.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(Book o) {
    ulong ret = NORSANEXToolKitPINVOKE.Book_ObjectVector_indexOfObject(swigCPtr, Book.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Book o) {
    // The result is a fresh owned UInt64_Vector, freed when that wrapper is disposed or finalized.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Book_ObjectVector_indexesOfObject(swigCPtr, Book.getCPtr(o)), true);
    return ret;
  }

  public override Book objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Book_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null. Otherwise ownership is false, so disposing the Book does not
    // delete the vector's element.
    Book ret = (cPtr == IntPtr.Zero) ? null : new Book(cPtr, false);
    return ret;
  }

  public Book firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Book_ObjectVector_firstObject(swigCPtr);
    Book ret = (cPtr == IntPtr.Zero) ? null : new Book(cPtr, false);
    return ret;
  }

  public Book lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Book_ObjectVector_lastObject(swigCPtr);
    Book ret = (cPtr == IntPtr.Zero) ? null : new Book(cPtr, false);
    return ret;
  }

  public void addObject(Book o) {
    NORSANEXToolKitPINVOKE.Book_ObjectVector_addObject(swigCPtr, Book.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.Book_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Book o, ulong i) {
    // The element is passed before the index, matching the other Book_ObjectVector editors.
    NORSANEXToolKitPINVOKE.Book_ObjectVector_insertObjectAtIndex(swigCPtr, Book.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Book o, ulong i) {
    NORSANEXToolKitPINVOKE.Book_ObjectVector_replaceObjectAtIndex(swigCPtr, Book.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Book_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
