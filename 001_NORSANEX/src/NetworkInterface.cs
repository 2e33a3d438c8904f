/*
 * Wraps a native network-interface record holding a name and an interface index, and lists the
 * active interfaces as a native map keyed by string. Objects from either public constructor own
 * their native record and delete it once on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class NetworkInterface : IDisposable
{
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	internal NetworkInterface(IntPtr cPtr, bool cMemoryOwn) {
	swigCMemOwn = cMemoryOwn;
	swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(NetworkInterface obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~NetworkInterface() {
		Dispose();
	}

	public virtual void Dispose() {
lock(this) {
		if (swigCPtr.Handle != IntPtr.Zero) {
		if (swigCMemOwn) {
			swigCMemOwn = false;
			NORSANEXToolKitPINVOKE.delete_NetworkInterface(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		GC.SuppressFinalize(this);
}
}

  /// <summary>
  /// Static method: the map comes back in a new wrapper with ownership true, so each call hands the
  /// caller its own map object.
  /// </summary>
  public static String_NetworkInterface_Map activeInterfaces() {
    String_NetworkInterface_Map ret = new String_NetworkInterface_Map(NORSANEXToolKitPINVOKE.NetworkInterface_activeInterfaces(), true);
    return ret;
  }

  public NetworkInterface() : this(NORSANEXToolKitPINVOKE.new_NetworkInterface__SWIG_0(), true) {
  }

  /// <summary>
  /// Any exception recorded by native code while building the record is rethrown before the
  /// constructor returns.
  /// </summary>
  public NetworkInterface(string name, uint interfaceIndex) : this(NORSANEXToolKitPINVOKE.new_NetworkInterface__SWIG_1(name, interfaceIndex), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.NetworkInterface_name(swigCPtr);
    return ret;
  }

  public uint interfaceIndex() {
    uint ret = NORSANEXToolKitPINVOKE.NetworkInterface_interfaceIndex(swigCPtr);
    return ret;
  }

}

}
