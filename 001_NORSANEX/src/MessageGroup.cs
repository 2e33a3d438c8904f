/*
 * Wraps a native message group behind a pointer handle and exposes its id, key, name, latest
 * message time, contacts and messages as C# properties. The scalar and string properties fetch
 * from the native side on first read and cache the value. The lowercase methods call straight
 * through the P/Invoke layer on every call. Dispose, called directly or from the finalizer,
 * releases the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace NORSANEX
{
	public class MessageGroup : BasicObject
	{

		/// <summary>
		/// Null means not yet fetched. The setter lets callers override the cached value without
		/// touching the native object.
		/// </summary>
		private long? _Uid;
		public long Uid {
			get {
				if (_Uid == null)
					_Uid = HasSwigHandle () ? uid () : 0;
				return (long)_Uid;
			}
			set { _Uid = value; }
		}
		private string _Key;
		public string Key {
			// Without a handle the key reads as "n/a". A null native string is cached as "", so
			// the native call happens only once.
			get { return _Key ?? (_Key = HasSwigHandle () ? key () ?? "" : "n/a"); }
			set { _Key = value; }
		}
		
		private string _Name;
		public string Name {
			get { return _Name ?? (_Name = HasSwigHandle () ? name () ?? "" : "n/a"); }
			set { _Name = value; }
		}
		
		private long? _LatestMessageTimestamp;
		public long LatestMessageTimestamp {
			get {
				if (_LatestMessageTimestamp == null)
					_LatestMessageTimestamp = HasSwigHandle () ? latestMessageDate () : 0;
				return (long)_LatestMessageTimestamp;
			}
			set { _LatestMessageTimestamp = value; }
		}
		
		System.DateTime _LatestMessageDate;
		public System.DateTime LatestMessageDate {
			get {
				// An unset System.DateTime field holds year 1, so Year < 2 marks it as not yet
				// converted from the native Unix timestamp.
				if (_LatestMessageDate.Year < 2)
					_LatestMessageDate = HasSwigHandle () ? DateTime.SystemDateTimeFromUnixTimestamp (latestMessageDate ()) : DateTime.SystemDateTimeFromUnixTimestamp (0);
				return _LatestMessageDate;
			}
		}
		
		List<Contact> _Contacts;
		public List<Contact> Contacts {
			get { 
				// Not cached: each read builds a new list from a fresh native vector and replaces
				// the field.
				if (HasSwigHandle ())
					_Contacts = contacts ().ToList ();
				else
					_Contacts = new List<Contact> ();
				return _Contacts;
			}
		}
		List<Message> _Messages;
		public List<Message> Messages {
			get { 
				if (HasSwigHandle ())
					_Messages = messages ().ToList ();
				else
					_Messages = new List<Message> ();
				return _Messages;
			}
		}
		
		private HandleRef swigCPtr;

		internal MessageGroup (IntPtr cPtr, bool cMemoryOwn) : base (NORSANEXToolKitPINVOKE.MessageGroup_SWIGUpcast (cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef (this, cPtr);
		}
		
		internal static HandleRef getCPtr (MessageGroup obj) {
			return (obj == null) ? new HandleRef (null, IntPtr.Zero) : obj.swigCPtr;
		}

		~MessageGroup() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				// A zero handle means the object was already disposed or never attached. The
				// native delete therefore runs at most once, and only if this wrapper owns the
				// memory.
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						NORSANEXToolKitPINVOKE.delete_MessageGroup(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		/// <summary>
		/// Wraps a zero pointer, so Dispose finds nothing to delete in this class.
		/// </summary>
		public MessageGroup() : this(IntPtr.Zero, true) { }

		public long uid() {
			long ret = NORSANEXToolKitPINVOKE.MessageGroup_uid(swigCPtr);
			return ret;
		}

		public string key() {
			string ret = NORSANEXToolKitPINVOKE.MessageGroup_key(swigCPtr);
			return ret;
		}

		public long latestMessageDate() {
			long ret = NORSANEXToolKitPINVOKE.MessageGroup_latestMessageDate(swigCPtr);
			return ret;
		}

		public string name() {
			string ret = NORSANEXToolKitPINVOKE.MessageGroup_name(swigCPtr);
			return ret;
		}

		public Contact_ObjectVector contacts() {
			Contact_ObjectVector ret = new Contact_ObjectVector(NORSANEXToolKitPINVOKE.MessageGroup_contacts(swigCPtr), true);
			return ret;
		}

		public Message_ObjectVector messages() {
			Message_ObjectVector ret = new Message_ObjectVector(NORSANEXToolKitPINVOKE.MessageGroup_messages(swigCPtr), true);
			return ret;
		}

	}
}
