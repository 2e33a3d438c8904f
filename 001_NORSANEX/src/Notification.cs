/*
 * Wraps a native notification that holds a name, an optional sender object and a string-keyed map
 * of info objects. UserInfo copies that map into a C# dictionary once. The SetUserInfoKeyAs
 * methods then replace chosen entries in place with typed values converted from their BasicObject
 * wrappers. This class does not derive from BasicObject, so it tracks native ownership itself and
 * Dispose has no base to call.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;

namespace NORSANEX
{
	public class Notification : IDisposable {
		
		Dictionary<string, object> _UserInfo;
		public Dictionary<string, object> UserInfo 
		{ 
			get
			{
				// Built on first read only. Later changes to the native infos map are not seen,
				// and edits to this dictionary stay on the C# side.
				if (_UserInfo == null)
				{
					_UserInfo = new Dictionary<string, object>();
					foreach (var pair in infos().ToDictionary())
						_UserInfo[pair.Key] = pair.Value;
				}
				return _UserInfo; 
			}
		}
		
		/// <summary>
		/// Returns false when the key is absent or its value is no longer a BasicObject. After one
		/// successful call the entry is a string, so a second call on the same key returns false.
		/// </summary>
		public bool SetUserInfoKeyAsString (string key)
		{
			if (!UserInfo.ContainsKey(key))
				return false;
			
			var obj = UserInfo[key] as BasicObject;
			if (obj == null)
				return false;
			
			UserInfo[key] = obj.convertToType<StringObject>().value();
			return true;
		}
		
		public bool SetUserInfoKeyAs<T>(string key) where T : BasicObject
		{
			if (!UserInfo.ContainsKey(key))
				return false;
			
			var obj = UserInfo[key] as BasicObject;
			if (obj == null)
				return false;
			
			// Stores the converted wrapper itself rather than an extracted value, so the entry
			// stays a BasicObject and can be converted again.
			UserInfo[key] = obj.convertToType<T>();
			return true;
		}
		
		protected bool SetUserInfoKeyAsByte (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.int8Value());
		}

		protected bool SetUserInfoKeyAsShort (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.int16Value());
		}

		protected bool SetUserInfoKeyAsInt (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.int32Value());
		}

		protected bool SetUserInfoKeyAsLong (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.int64Value());
		}

		protected bool SetUserInfoKeyAsUByte (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.unsignedInt8Value());
		}

		protected bool SetUserInfoKeyAsUShort (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.unsignedInt16Value());
		}

		protected bool SetUserInfoKeyAsUInt (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.unsignedInt32Value());
		}

		protected bool SetUserInfoKeyAsULong (string key) { 
			return _SetUserInfoKeyAsNumeric(key, o => o.unsignedInt64Value());
		}
		
		/// <summary>
		/// Converts the entry to a NumberObject and stores whatever the selector returns, boxed as
		/// object; for SetUserInfoKeyAsInt that is int32Value().
		/// </summary>
		protected bool _SetUserInfoKeyAsNumeric(string key, Func<NumberObject, object> action)
		{
			if (!UserInfo.ContainsKey(key))
				return false;
			
			var obj = UserInfo[key] as BasicObject;
			if (obj == null)
				return false;
			
			UserInfo[key] = action(obj.convertToType<NumberObject>());
			return true;
		}
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;
		
		internal Notification(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Notification obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Notification() {
			Dispose();
		}
		
		public virtual void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						NORSANEXToolKitPINVOKE.delete_Notification(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}

		public Notification() : this(NORSANEXToolKitPINVOKE.new_Notification__SWIG_0(), true) { }

		public Notification(string arg0) : this(NORSANEXToolKitPINVOKE.new_Notification__SWIG_1(arg0), true) { }

		public Notification(string arg0, BasicObject arg1) : this(NORSANEXToolKitPINVOKE.new_Notification__SWIG_2(arg0, BasicObject.getCPtr(arg1)), true) { 
		}

		/// <summary>
		/// Only this overload and the infos setter check for an exception raised on the native side
		/// and rethrow it here.
		/// </summary>
		public Notification(string arg0, BasicObject arg1, String_Object_Map arg2) : this(NORSANEXToolKitPINVOKE.new_Notification__SWIG_3(arg0, BasicObject.getCPtr(arg1), String_Object_Map.getCPtr(arg2)), true) {
			if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
		}

		public string name() {
			string ret = NORSANEXToolKitPINVOKE.Notification_name__SWIG_0(swigCPtr);
			return ret;
		}

		public BasicObject sender() {
			IntPtr cPtr = NORSANEXToolKitPINVOKE.Notification_sender__SWIG_0(swigCPtr);
			// The sender is wrapped without ownership, so disposing it leaves the native sender
			// alive. A zero pointer gives null.
			BasicObject ret = (cPtr == IntPtr.Zero) ? null : new BasicObject(cPtr, false);
			return ret;
		}

		public String_Object_Map infos() {
			// Each call returns a wrapper marked as owning the returned native map.
			String_Object_Map ret = new String_Object_Map(NORSANEXToolKitPINVOKE.Notification_infos__SWIG_0(swigCPtr), true);
			return ret;
		}

		public void name(string arg0) {
			NORSANEXToolKitPINVOKE.Notification_name__SWIG_1(swigCPtr, arg0);
		}

		public void sender(BasicObject arg0) {
			NORSANEXToolKitPINVOKE.Notification_sender__SWIG_1(swigCPtr, BasicObject.getCPtr(arg0));
		}

		public void infos(String_Object_Map arg0) {
			NORSANEXToolKitPINVOKE.Notification_infos__SWIG_1(swigCPtr, String_Object_Map.getCPtr(arg0));
			if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
		}

	}
}
