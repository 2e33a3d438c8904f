/*
 * Wraps native contact and contact-detail objects in .NET classes. Each wrapper keeps a HandleRef
 * to its native object and forwards the lowercase accessors to entry points in
 * NORSANEXToolKitPINVOKE. The PascalCase properties sit on top of those accessors. When
 * HasSwigHandle() is false, they return a placeholder such as "n/a", 0 or an empty list instead of
 * calling native code. They also turn a null native string into "". Some values are fetched once
 * and cached in fields. Dispose deletes the native object only when the wrapper owns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using NORSANEX.Debugging;


namespace NORSANEX
{
	public class Contact : BasicObject, IDatasetObject
	{
		#region - Enum Kind
		public enum Kind
		{
			KindPerson = 0,
			KindCompany = 1
		}
		#endregion

		#region - Cached Values
		/// <summary>
		/// Caches filled by their properties on first read; null means not yet read. A cached value
		/// is not fetched again unless a setter writes null into it.
		/// </summary>
		private string _LastName = null;
		private string _DisplayedFirstName = null;
		private string _Organization = null;

		private string _ContactImageNamed = null;

		private string _ContactStoreImageNamed = null;

		private string _ContactKindImageNamed = null;
		#endregion

		/// <summary>
		/// Native pointer passed to every P/Invoke call. HandleRef keeps this wrapper alive until
		/// each call returns. Dispose resets it to a zero handle.
		/// </summary>
		private HandleRef swigCPtr;

		#region - Properties
		/// <summary>
		/// Returns 0 without a handle instead of calling native code.
		/// </summary>
		public long Uid
		{
			get
			{
				if (HasSwigHandle() == false) { return (0); }
				return(uid());
			}
		}
		public Contact.Kind ContactKind
		{
			get
			{
				// Without a handle a contact counts as a person.
				if (HasSwigHandle() == false) { return Kind.KindPerson; }
				return(kind());
			}
		}
		public ContactStore.Kind StoreKind
		{
			get
			{
				if (HasSwigHandle() == false) { return ContactStore.Kind.KindUnknown; }

                return ContactStore.Kind.KindUnknown;
			}
		}
		/// <summary>
		/// Not cached: each read calls native code again.
		/// </summary>
		public string FirstName
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(firstName() ?? "");
			}
		}
		/// <summary>
		/// Once read or set, the value stays until the setter changes it; assigning null makes the
		/// next read fetch from native code again.
		/// </summary>
		public string LastName
		{
			get
			{
				if (_LastName == null)
				{
					_LastName = (HasSwigHandle() == false) ? ("n/a") : (lastName() ?? "");
				}
				return(_LastName);
			}
			set { _LastName = value; }
		}
		public string MiddleName
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(middleName() ?? "");
			}
		}
		public string FirstPhonetic
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(firstPhonetic() ?? "");
			}
		}
		public string MiddlePhonetic
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(middlePhonetic() ?? "");
			}
		}
		public string LastPhonetic
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(lastPhonetic() ?? "");
			}
		}
		public string Department
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(department() ?? "");
			}
		}
		public string Note
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(note() ?? "");
			}
		}
		public string JobTitle
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(jobTitle() ?? "");
			}
		}
		public string Nickname
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(nickname() ?? "");
			}
		}
		public string Prefix
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(prefix() ?? "");
			}
		}
		public string Suffix
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(suffix() ?? "");
			}
		}
		public string DisplayName
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(displayName() ?? "");
			}
		}
		public string ContactName
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(contactName() ?? "");
			}
		}

		/*
		 * Accessors
		 * ---------
		 */
		public string ImagePath
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(imagePath() ?? "");
			}
		}
		/// <summary>
		/// Builds a new List from details() on every read; without a handle the list is empty.
		/// </summary>
		public List<ContactDetail> Details
		{
			get
			{
				if (HasSwigHandle() == false) { return(new List<ContactDetail>()); }
				return(details().ToList());
			}
		}
		public string FullTextIndex
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(fullTextIndex() ?? "");
			}
		}

		/*
		 * Computed Properties
		 * -------------------
		 */
		public string DisplayedFirstName
		{
			// A company with an empty first name shows its Organization. For example, kind
			// KindCompany, FirstName "" and Organization "Acme Ltd" give "Acme Ltd". Without a
			// handle the kind is KindPerson and FirstName is "n/a", so "n/a" is cached. This
			// property has no setter.
			get
			{
				if (_DisplayedFirstName == null)
				{
					if ((ContactKind == Contact.Kind.KindCompany) && (FirstName.Length == 0))
					{
						_DisplayedFirstName = Organization;
					}
					else
					{
						_DisplayedFirstName = FirstName;
					}
				}
				return(_DisplayedFirstName);
			}
		}
		/// <summary>
		/// Cached on first read like LastName, but with no setter to replace it.
		/// </summary>
		public string Organization
		{
			get
			{
				if (_Organization == null)
				{
					_Organization = (HasSwigHandle() == false) ? ("n/a") : (organization() ?? "");
				}
				return(_Organization);
			}
		}
		/// <summary>
		/// A non-empty ImagePath wins; otherwise the name depends on the contact kind. Without a
		/// handle a warning is logged and "Clear" is cached.
		/// </summary>
		public string ContactImageNamed
		{
			get
			{
				if (_ContactImageNamed == null)
				{
					if (HasSwigHandle())
					{
						if (ImagePath != "")
						{
							_ContactImageNamed = ImagePath;
						}
						else
						{
							if (ContactKind == Contact.Kind.KindCompany)
							{
								_ContactImageNamed = "CompanyDetailContactImage";
							}
							else
							{
								_ContactImageNamed = "UserIcon";
							}
						}
					}
					else
					{
						Obbevik.Warning("Missing Information for the contact image (no SwigHandle)...\nContact: " + ContactName);
						_ContactImageNamed = "Clear";
					}
				}
				return(_ContactImageNamed);
			}
			set { _ContactImageNamed = value; }
		}
		/// <summary>
		/// Maps the store kind to an image name. For an unrecognised kind it logs an error and
		/// returns "Clear" without caching, so every later read evaluates and logs again.
		/// </summary>
		public string ContactStoreImageNamed
		{
			get
			{
				if (_ContactStoreImageNamed == null)
				{
					if (HasSwigHandle())
					{
						if (StoreKind == ContactStore.Kind.KindLocal)
						{
							_ContactStoreImageNamed = "ContactStorageLocal";
						}
						else if (StoreKind == ContactStore.Kind.KindiCloud)
						{
							_ContactStoreImageNamed = "ContactStorageiCloud";
						}
						else if (StoreKind == ContactStore.Kind.KindFacebook)
						{
							_ContactStoreImageNamed = "ContactStorageFacebook";
						}
						else
						{
							Obbevik.Error("Unknown contact store kind: " + StoreKind);
							return("Clear");
						}
					}
					else
					{
						Obbevik.Warning("Missing Information for the contact image...\nContact: " + ContactName);
						_ContactStoreImageNamed = "Clear";
					}
				}
				return(_ContactStoreImageNamed);
			}
			set { _ContactStoreImageNamed = value; }
		}
		/// <summary>
		/// Like ContactImageNamed, but chosen by kind alone, ignoring ImagePath.
		/// </summary>
		public string ContactKindImageNamed
		{
			get
			{
				if (_ContactKindImageNamed == null)
				{
					if (HasSwigHandle())
					{
						if (ContactKind == Contact.Kind.KindCompany)
						{
							_ContactKindImageNamed = "CompanyDetailContactImage";
						}
						else
						{
							_ContactKindImageNamed = "UserIcon";
						}
					}
					else
					{
						Obbevik.Warning("Missing Information for the contact image...\nContact: " + ContactName);
						_ContactKindImageNamed = "Clear";
					}
				}
				return(_ContactKindImageNamed);
			}
			set { _ContactKindImageNamed = value; }
		}
		#endregion


		#region - Default C# initialization
		/// <summary>
		/// Wraps no native object, yet is marked as owning memory; Dispose skips deletion because
		/// the handle is zero.
		/// </summary>
		public Contact() : this(IntPtr.Zero, true) {}

		/// <summary>
		/// The base class gets the upcast pointer for its own part, while this class keeps the
		/// original pointer. cMemoryOwn decides whether Dispose deletes the native contact.
		/// </summary>
		internal Contact(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Contact_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
		/// failing here.
		/// </summary>
		internal static HandleRef getCPtr(Contact obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Contact() {
			Dispose();
		}

		/// <summary>
		/// Ownership is cleared before delete_Contact, and the handle is zeroed afterwards. A
		/// second call, from code or from the finalizer, therefore never deletes the native object
		/// twice. The lock keeps two threads from running this release at once.
		/// </summary>
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if(swigCMemOwn) {
						swigCMemOwn = false;
						NORSANEXToolKitPINVOKE.delete_Contact(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}
		#endregion


		#region - Rewritten Functions

		/// <summary>
		/// The lowercase accessors call native code directly without checking HasSwigHandle(); the
		/// properties above add that check.
		/// </summary>
		public new long uid()
		{
			long retValue = NORSANEXToolKitPINVOKE.Contact_uid(swigCPtr);
			return retValue;
		}

		public ContactStore store() {
			IntPtr cPtr = NORSANEXToolKitPINVOKE.Contact_store(swigCPtr);
			// The returned store is wrapped with ownership false, so disposing it leaves the
			// native store in place; a zero pointer gives null.
			ContactStore ret = (cPtr == IntPtr.Zero) ? null : new ContactStore(cPtr, false);
            return ret;
		}

		public new Contact.Kind kind() {
			// The native integer is cast without checking that it is a defined Kind value.
			Contact.Kind ret = (Contact.Kind)NORSANEXToolKitPINVOKE.Contact_kind(swigCPtr);
			return ret;
		}

		public new long creationDate() {
			long ret = NORSANEXToolKitPINVOKE.Contact_creationDate(swigCPtr);
			return ret;
		}

		public new long modificationDate() {
			long ret = NORSANEXToolKitPINVOKE.Contact_modificationDate(swigCPtr);
			return ret;
		}

		public new long birthday() {
			long ret = NORSANEXToolKitPINVOKE.Contact_birthday(swigCPtr);
			return ret;
		}

		public new string firstName() {
			string ret = NORSANEXToolKitPINVOKE.Contact_firstName(swigCPtr);
			return ret;
		}

		public new string lastName() {
			string ret = NORSANEXToolKitPINVOKE.Contact_lastName(swigCPtr);
			return ret;
		}

		public new string middleName() {
			string ret = NORSANEXToolKitPINVOKE.Contact_middleName(swigCPtr);
			return ret;
		}

		public new string maidenName() {
			string ret = NORSANEXToolKitPINVOKE.Contact_maidenName(swigCPtr);
			return ret;
		}

		public new string firstPhonetic() {
			string ret = NORSANEXToolKitPINVOKE.Contact_firstPhonetic(swigCPtr);
			return ret;
		}

		public new string middlePhonetic() {
			string ret = NORSANEXToolKitPINVOKE.Contact_middlePhonetic(swigCPtr);
			return ret;
		}

		public new string lastPhonetic() {
			string ret = NORSANEXToolKitPINVOKE.Contact_lastPhonetic(swigCPtr);
			return ret;
		}

		public new string organization() {
			string ret = NORSANEXToolKitPINVOKE.Contact_organization(swigCPtr);
			return ret;
		}

		public new string department() {
			string ret = NORSANEXToolKitPINVOKE.Contact_department(swigCPtr);
			return ret;
		}

		public new string note() {
			string ret = NORSANEXToolKitPINVOKE.Contact_note(swigCPtr);
			return ret;
		}

		public new string jobTitle() {
			string ret = NORSANEXToolKitPINVOKE.Contact_jobTitle(swigCPtr);
			return ret;
		}

		public new string nickname() {
			string ret = NORSANEXToolKitPINVOKE.Contact_nickname(swigCPtr);
			return ret;
		}

		public new string prefix() {
			string ret = NORSANEXToolKitPINVOKE.Contact_prefix(swigCPtr);
			return ret;
		}

		public new string suffix() {
			string ret = NORSANEXToolKitPINVOKE.Contact_suffix(swigCPtr);
			return ret;
		}

		public new string displayName() {
			string ret = NORSANEXToolKitPINVOKE.Contact_displayName(swigCPtr);
			return ret;
		}

		public new string contactName() {
			string ret = NORSANEXToolKitPINVOKE.Contact_contactName(swigCPtr);
			return ret;
		}

		public new string imagePath() {
			string ret = NORSANEXToolKitPINVOKE.Contact_imagePath(swigCPtr);
			return ret;
		}

		public new string fullTextIndex() {
			string ret = NORSANEXToolKitPINVOKE.Contact_fullTextIndex(swigCPtr);
			return ret;
		}

		public String_Vector detailsIDs()
		{
			// The wrapper takes ownership of the returned vector, so its disposal frees the native
			// vector.
			String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.Contact_detailsIDs(swigCPtr), true);
			return ret;
		}

		public ContactDetail_ObjectVector details() {
			ContactDetail_ObjectVector ret = new ContactDetail_ObjectVector(NORSANEXToolKitPINVOKE.Contact_details(swigCPtr), true);
			return ret;
		}

		public static Contact_ObjectVector contactsFromVCardData(ContactManager manager, string data) {
			Contact_ObjectVector ret = new Contact_ObjectVector(NORSANEXToolKitPINVOKE.Contact_contactsFromVCardData(ContactManager.getCPtr(manager), data), true);
			// An error recorded by native code during the call is rethrown here as a .NET
			// exception.
			if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static Contact_ObjectVector contactsFromVCardFile(ContactManager manager, string path) {
			Contact_ObjectVector ret = new Contact_ObjectVector(NORSANEXToolKitPINVOKE.Contact_contactsFromVCardFile(ContactManager.getCPtr(manager), path), true);
			if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public string exportAsCSV(string delimiter) {
			string ret = NORSANEXToolKitPINVOKE.Contact_exportAsCSV(swigCPtr, delimiter);
			if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public new string exportAsVCard() {
			string ret = NORSANEXToolKitPINVOKE.Contact_exportAsVCard(swigCPtr);
			return ret;
		}
		#endregion
	}




	/// <summary>
	/// Wraps one native contact detail, such as a phone number or address, following the same
	/// handle, placeholder and caching pattern as Contact.
	/// </summary>
	public class ContactDetail : BasicObject
	{
		#region - Enum Kind
		public enum Kind
		{
			/// <summary>
			/// Numbering starts at 1, so the (Kind)0 returned without a handle matches no named
			/// member.
			/// </summary>
			KindUnknown = 1,
			KindPhoneNumber = 2,
			KindEMailAddress = 3,
			KindAddress = 4,
			KindDate = 5,
			KindService = 6,
			KindWebAddress = 7,
			KindRelatedName = 8,
			KindSocialProfile = 9
		}
		#endregion
		

		#region - Cached Values
		/// <summary>
		/// A default DateTime, year 1, marks the date as not yet read.
		/// </summary>
		private System.DateTime _Date;
		private string _DisplayedValue = null;
		#endregion

		private HandleRef swigCPtr;

		#region - Properties
		public long Uid
		{
			get
			{
				if (HasSwigHandle() == false) { return(0); }
				return(uid());
			}
		}
		public ContactDetail.Kind ContactDetailKind
		{
			get
			{
				if (HasSwigHandle() == false) { return((ContactDetail.Kind)0); }
				return(kind());
			}
		}

		public string Label
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(label() ?? "");
			}
		}
		public string Value
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(value() ?? "");
			}
		}
		public string Street
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(street() ?? "");
			}
		}
		public string City
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(city() ?? "");
			}
		}
		public string Zip
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(zip() ?? "");
			}
		}
		public string Country
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(country() ?? "");
			}
		}
		public string CountryCode
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(countryCode() ?? "");
			}
		}
		public string State
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(state() ?? "");
			}
		}
		public string Address
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(address() ?? "");
			}
		}
		public string Service
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(service() ?? "");
			}
		}
		public string Username
		{
			get
			{
				if (HasSwigHandle() == false) { return("n/a"); }
				return(username() ?? "");
			}
		}

		// --------------
		// Computed Props
		// --------------
		public System.DateTime Date
		{
			get
			{
				// Year below 2 means the field still holds its default. If the converted timestamp
				// also lands before year 2, it is fetched again on each read.
				if (_Date.Year < 2)
				{
					if (HasSwigHandle())
					{
						_Date = DateTime.SystemDateTimeFromUnixTimestamp(date());
					}
					else
					{
						// Without a handle, Unix timestamp 0 is used.
						_Date = DateTime.SystemDateTimeFromUnixTimestamp(0);
					}
				}
				return(_Date);
			}
		}
		public string DisplayedValue
		{
			get
			{
				// Cached after the first read. Addresses use Address, dates use the short date
				// string of the current culture, and services use "Username (Service)", e.g. "u1
				// (svc)". Every other kind, including a detail without a handle, uses Value.
				if (_DisplayedValue == null)
				{
					if (ContactDetailKind == ContactDetail.Kind.KindAddress)
					{
						_DisplayedValue = Address;
					}
					else if (ContactDetailKind == ContactDetail.Kind.KindDate)
					{
						_DisplayedValue = Date.ToShortDateString();
					}
					else if (ContactDetailKind == ContactDetail.Kind.KindService)
					{
						_DisplayedValue = Username + " (" + Service + ")";
					}
					else
					{
						_DisplayedValue = Value;
					}
				}
				return(_DisplayedValue);
			}
		}
		#endregion


		#region - Contact Detail Implementation
		public ContactDetail() : this(IntPtr.Zero, true) {}

		internal ContactDetail(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactDetail_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(ContactDetail obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactDetail() {
			Dispose();
		}

		/// <summary>
		/// Same release order as Contact.Dispose: ownership is cleared before deleting, then the
		/// handle is zeroed, so a repeated call deletes nothing.
		/// </summary>
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						NORSANEXToolKitPINVOKE.delete_ContactDetail(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public new long uid() {
			long ret = NORSANEXToolKitPINVOKE.ContactDetail_uid(swigCPtr);
			return ret;
		}

		public new ContactDetail.Kind kind() {
			ContactDetail.Kind ret = (ContactDetail.Kind)NORSANEXToolKitPINVOKE.ContactDetail_kind(swigCPtr);
			return ret;
		}

		public new Contact contact() {
			IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactDetail_contact(swigCPtr);
			// The owning contact is wrapped without ownership, so disposing it does not delete the
			// native contact; a zero pointer gives null.
			Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
			return ret;
		}

		public new long date() {
			long ret = NORSANEXToolKitPINVOKE.ContactDetail_date(swigCPtr);
			return ret;
		}

		public new string label() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_label(swigCPtr);
			return ret;
		}

		public new string value() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_value(swigCPtr);
			return ret;
		}

		public new string street() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_street(swigCPtr);
			return ret;
		}

		public new string city() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_city(swigCPtr);
			return ret;
		}

		public new string zip() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_zip(swigCPtr);
			return ret;
		}

		public new string country() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_country(swigCPtr);
			return ret;
		}

		public new string countryCode() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_countryCode(swigCPtr);
			return ret;
		}

		public new string state() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_state(swigCPtr);
			return ret;
		}

		public new string address() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_address(swigCPtr);
			return ret;
		}

		public new string service() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_service(swigCPtr);
			return ret;
		}

		public new string username() {
			string ret = NORSANEXToolKitPINVOKE.ContactDetail_username(swigCPtr);
			return ret;
		}

		#endregion
	
	}
	
}
