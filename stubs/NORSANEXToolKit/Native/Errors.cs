// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): errors.
using System;

namespace NORSANEX.Native
{
    internal class Error : NObject
    {
        public Error()
        {
            reset();
        }

        public Error(string domain, int code, string message) : this()
        {
            setInfo(domain, code, message);
        }

        public void setInfo(string domain, int code, string message = "", string stacktrace = "")
        {
            Set("domain", domain);
            Set("code", code);
            Set("message", message);
            Set("stacktrace", stacktrace);
        }

        public void reset()
        {
            setInfo("", NORSANEXToolKitPINVOKE.Error_ErrorCodeSuccess_get());
        }

        public int code() { return (int)Number("code"); }
        public bool success() { return code() == NORSANEXToolKitPINVOKE.Error_ErrorCodeSuccess_get(); }
        public bool failure() { return !success(); }

        /// <summary>
        /// Copies the other error into this one, when this one was given.
        /// </summary>
        public static void Fill(Error target, Error source)
        {
            if (target != null && source != null)
                target.setInfo(source.Text("domain"), source.code(), source.Text("message"), source.Text("stacktrace"));
        }
    }

    /// <summary>
    /// An error boxed as an object, as notifications carry it.
    /// </summary>
    internal class ErrorObject : NObject
    {
        private readonly Error _Error;

        public ErrorObject() : this(new Error()) { }
        public ErrorObject(Error error) { _Error = error ?? new Error(); }

        public Error errorPointer() { return _Error; }
        public int code() { return _Error.code(); }
        public string domain() { return _Error.Text("domain"); }
        public string message() { return _Error.Text("message"); }
        public string stacktrace() { return _Error.Text("stacktrace"); }
        public bool success() { return _Error.success(); }
        public bool failure() { return _Error.failure(); }
    }
}
