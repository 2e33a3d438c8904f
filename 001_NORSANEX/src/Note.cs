/*
 * Wraps a native note with a title, plain and HTML content, timestamps and a full-text index. Most
 * properties query the native side on every read. HtmlContent, the two DateTime properties and the
 * static HtmlContentEmpty are fetched once and cached. Without a handle the properties return
 * neutral values such as 0, "n/a" or "" instead of calling native code.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX
{
	public class Note : BasicObject , IDatasetObject
	{
		
		private static string _HtmlContentEmpty;
		public static string HtmlContentEmpty {
			// Static, so one native fetch serves every Note; a null result is cached as "".
			get { return _HtmlContentEmpty ?? (_HtmlContentEmpty = htmlContentEmpty () ?? ""); }
		}
		
		/// <summary>
		/// Uncached: each read calls the native side again, so changes there show up at once.
		/// </summary>
		public long Uid {
			get {
				if (!HasSwigHandle ())
					return 0;
				
				return uid ();
			}
		}
		public string Title {
			get {
				if (!HasSwigHandle ())
					return "n/a";
				
				return title () ?? "";
			}
		}
		public string Content {
			get {
				if (!HasSwigHandle ())
					return "n/a";
				
				return content () ?? "";
			}
		}
		
		private string _HtmlContent;
		public string HtmlContent {
			// Cached once per instance, unlike Content, so native changes made after the first
			// read are not reflected.
			get { return _HtmlContent ?? (_HtmlContent = HasSwigHandle () ? htmlContent () ?? "" : "n/a"); }
		}
		
		public long CreationTimestamp {
			get {
				if (!HasSwigHandle ())
					return 0;
				
				return creationDate ();
			}
		}
		public long ModificationTimestamp {
			get {
				if (!HasSwigHandle ())
					return 0;
				
				return modificationDate ();
			}
		}

		private System.DateTime _CreationDate;
		public System.DateTime CreationDate
		{
			get 
			{
				// Year 1 is the default value, so Year < 2 marks an unconverted field. The native
				// timestamp is converted and shifted to local time, but the detached fallback of 0
				// is not shifted.
				if (_CreationDate.Year < 2)
					_CreationDate = HasSwigHandle () ? DateTime.SystemDateTimeFromUnixTimestamp (creationDate ()).ToLocalTime () : DateTime.SystemDateTimeFromUnixTimestamp (0);
				return _CreationDate;
			}
		}
		
		private System.DateTime _ModificationDate;
		public System.DateTime ModificationDate
		{
			get 
			{
				if (_ModificationDate.Year < 2)
					_ModificationDate = HasSwigHandle () ? DateTime.SystemDateTimeFromUnixTimestamp (modificationDate ()).ToLocalTime () : DateTime.SystemDateTimeFromUnixTimestamp (0);
				return _ModificationDate;
			}
		}

		public string FullTextIndex {
			get {
				// Unlike Title and Content, a detached note yields "" here rather than "n/a".
				if (!HasSwigHandle ())
					return "";
				
				return fullTextIndex () ?? "";
			}
		}

		private HandleRef swigCPtr;
		
		internal Note(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Note_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Note obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Note() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						NORSANEXToolKitPINVOKE.delete_Note(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		/// <summary>
		/// Wraps a zero pointer, so Dispose has nothing to delete in this class.
		/// </summary>
		public Note() : this(IntPtr.Zero, true) { }

		public long uid() {
			long ret = NORSANEXToolKitPINVOKE.Note_uid(swigCPtr);
			return ret;
		}

		public long creationDate() {
			long ret = NORSANEXToolKitPINVOKE.Note_creationDate(swigCPtr);
			return ret;
		}

		public long modificationDate() {
			long ret = NORSANEXToolKitPINVOKE.Note_modificationDate(swigCPtr);
			return ret;
		}

		public string title() {
			string ret = NORSANEXToolKitPINVOKE.Note_title(swigCPtr);
			return ret;
		}

		public string content() {
			string ret = NORSANEXToolKitPINVOKE.Note_content(swigCPtr);
			return ret;
		}

		public string fullTextIndex() {
			string ret = NORSANEXToolKitPINVOKE.Note_fullTextIndex(swigCPtr);
			return ret;
		}

		public static string htmlContentEmpty() {
			string ret = NORSANEXToolKitPINVOKE.Note_htmlContentEmpty();
			return ret;
		}

		public string htmlContent() {
			string ret = NORSANEXToolKitPINVOKE.Note_htmlContent(swigCPtr);
			return ret;
		}

		public string exportAsText(bool withTitle) {
			string ret = NORSANEXToolKitPINVOKE.Note_exportAsText(swigCPtr, withTitle);
			return ret;
		}

	}
}
