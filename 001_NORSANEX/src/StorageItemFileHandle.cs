/*
 * Managed wrapper over a native storage file handle reached through NORSANEXToolKitPINVOKE. The
 * public properties check HasSwigHandle before calling the lowercase accessors, which pass
 * swigCPtr to native functions. Dispose frees the native object only when this wrapper owns it,
 * and does so once.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StorageItemFileHandle : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps the pointer for this type.
  /// </summary>
  internal StorageItemFileHandle(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageItemFileHandle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageItemFileHandle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageItemFileHandle() {
    Dispose();
  }

  public override void Dispose() {
    // Ownership is cleared before the native delete and the handle is zeroed, so a repeated
    // Dispose, or the finalizer after Dispose, does not delete it twice.
    lock(this) {    
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageItemFileHandle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public StorageItemFileHandle() : this(IntPtr.Zero, true) {
  }

  public StorageItem Item { get {
    if (!HasSwigHandle()) return null;
    return item();
  } }

  public ulong FileOffset { get {
    if (!HasSwigHandle()) return 0;
    return fileOffset();
  } }

  public Error Error { get {
    if (!HasSwigHandle()) return null;
    return error();
    } }

  private byte[] _Buffer = new byte[0];

  /// <summary>
  /// Reuses a cached array that only grows, and copies BufferLength bytes from native memory on
  /// each read. Example: after lengths 8 then 4, the array stays 8 long, and only its first 4 bytes
  /// are refreshed.
  /// </summary>
  public byte[] Buffer {
    get {
        if ((ulong)this.BufferLength > (ulong)_Buffer.Length)
            _Buffer = new byte[this.BufferLength];

        if (HasSwigHandle())
        {
            IntPtr temp = buffer();
            if (temp != IntPtr.Zero)
                Marshal.Copy(temp, _Buffer, 0, (int)this.BufferLength);
            else
                Debugging.Obbevik.Error("buffer() did return 'null'...");
        }

        return _Buffer;
    }
  }

  public uint BufferLength { get {
    if (!HasSwigHandle()) return 0;
    return bufferLength();
    } }

  public StorageItem item() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItemFileHandle_item(swigCPtr);
    // The StorageItem is created without ownership, while error() wraps its result with ownership.
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public ulong fileOffset() {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItemFileHandle_fileOffset(swigCPtr);
    return ret;
  }

  public Error error() {
    Error ret = new Error(NORSANEXToolKitPINVOKE.StorageItemFileHandle_error(swigCPtr), true);
    return ret;
  }

  public IntPtr buffer() {
    IntPtr ret = NORSANEXToolKitPINVOKE.StorageItemFileHandle_buffer(swigCPtr);
    return ret;
  }

  public uint bufferLength() {
    uint ret = NORSANEXToolKitPINVOKE.StorageItemFileHandle_bufferLength(swigCPtr);
    return ret;
  }

}

}
