/*
 * Adds managed, settable copies of the native error fields, so an Error can be serialized and
 * rebuilt without a native object. Each property returns its backing field once that field is set.
 * Otherwise it reads the native value when a handle exists and falls back to a placeholder when
 * none does. XSerialize writes the resolved values, while XDeserialize builds a handle-less
 * instance, fills the backing fields and leaves IsSerialized true.
 */
using System;
using NORSANEX.Data;

namespace NORSANEX {
	public partial class Error : IXSerializable {

		/// <summary>
		/// null means not overridden. A native null domain is reported as an empty string, while a
		/// missing handle gives n/a.
		/// </summary>
		private string _Domain;
		public string Domain {
			get {
				if (_Domain == null) {
					if (!_HasSwigHandle()) {
						return "n/a";
					}
					return this.domain() ?? "";
				}
				return _Domain;
			}
			set {
				_Domain = value;
			}
		}

		/// <summary>
		/// The native int code is cast straight to System.TypeCode and keeps its number; for
		/// example, native 3 reads as TypeCode.Boolean.
		/// </summary>
		private TypeCode? _ErrorCodeType;
		public TypeCode ErrorCodeType {
			get {
				if (!_ErrorCodeType.HasValue) {
					if (!_HasSwigHandle()) {
						return TypeCode.Empty;
					}
					return (TypeCode)this.code();
				}
				return _ErrorCodeType.Value;
			}
			set {
				_ErrorCodeType = value;
			}
		}

		private string _Message;
		public string Message {
			get {
				if (_Message == null) {
					if (!_HasSwigHandle()) {
						return "n/a";
					}
					return this.message() ?? "";
				}
				return _Message;
			}
			set {
				_Message = value;
			}
		}

		private string _StackTrace;
		public string StackTrace {
			get {
				if (_StackTrace == null) {
					if (!_HasSwigHandle()) {
						return "n/a";
					}
					return this.stacktrace() ?? "";
				}
				return _StackTrace;
			}
			set {
				_StackTrace = value;
			}
		}

		/// <summary>
		/// Nullable, so that an explicit false overrides the native value instead of meaning unset.
		/// </summary>
		private bool? _Success;
		public bool Success {
			get {
				if (!_Success.HasValue) {
					if (!_HasSwigHandle()) {
						return false;
					}
					return this.success();
				}
				return _Success.Value;
			}
			set {
				_Success = value;
			}
		}

		private bool? _Failure;
		public bool Failure {
			get {
				if (!_Failure.HasValue) {
					if (!_HasSwigHandle()) {
						return false;
					}
					return this.failure();
				}
				return _Failure.Value;
			}
			set {
				_Failure = value;
			}
		}

		private bool? _NoAlert;
		public bool NoAlert {
			get {
				if (!_NoAlert.HasValue) {
					if (!_HasSwigHandle()) {
						return false;
					}
					return this.noAlert();
				}
				return _NoAlert.Value;
			}
			set {
				_NoAlert = value;
			}
		}

		static Error _CreateEmptyInstance() {
			return new Error(System.IntPtr.Zero, true);
		}

		public bool IsSerialized { get { return !_HasSwigHandle(); } }

		/// <summary>
		/// Copies the resolved values, so all seven properties of this instance stop reading its
		/// own native fields. A null error throws NullReferenceException.
		/// </summary>
		public void CopyPropertiesFromError(Error error) {
			this.Domain = error.Domain;
			this.ErrorCodeType = error.ErrorCodeType;
			this.Message = error.Message;
			this.StackTrace = error.StackTrace;
			this.Success = error.Success;
			this.Failure = error.Failure;
			this.NoAlert = error.NoAlert;
		}

		public SerializedXObject XSerialize(SerializedXDocument document) {
			var obj = SerializedXObject.Create(typeof(Error), document);
			obj.AddProperty("Domain", this.Domain);
			obj.AddProperty("ErrorCodeType", this.ErrorCodeType);
			obj.AddProperty("Message", this.Message);
			// The stack trace is never written out; a deserialized Error reports the literal
			// [UNSERIALIZED].
			obj.AddProperty("StackTrace", "[UNSERIALIZED]");
			obj.AddProperty("Success", this.Success);
			obj.AddProperty("Failure", this.Failure);
			obj.AddProperty("NoAlert", this.NoAlert);
			return obj;
		}

		public static object XDeserialize(SerializedXObject input, SerializedXDocument document) {
			// The zero handle makes IsSerialized true; the fields set below then answer every
			// getter.
			var instance = _CreateEmptyInstance();
			instance.Domain = document.GetValue<String>(input["Domain"]);
			instance.ErrorCodeType = document.GetValue<TypeCode>(input["ErrorCodeType"]);
			instance.Message = document.GetValue<String>(input["Message"]);
			instance.StackTrace = document.GetValue<String>(input["StackTrace"]);
			instance.Success = document.GetValue<Boolean>(input["Success"]);
			instance.Failure = document.GetValue<Boolean>(input["Failure"]);
			instance.NoAlert = document.GetValue<Boolean>(input["NoAlert"]);
			return instance;
		}

	}
}
