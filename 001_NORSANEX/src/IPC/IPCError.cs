/*
 * Error value with a code, a message and an optional earlier error, forming a chain that ToString
 * prints from the outermost error down.
 */
using System;
using System.Text.RegularExpressions;
namespace NORSANEX.IPC {
    [Serializable]
    public class IPCError {
        public IPCErrorCode Code { get; protected set; }
        public string Message { get; protected set; }
        public IPCError PreviousError { get; protected set; }
        public IPCError(IPCErrorCode code,string message) {
            // Rejects IPCErrorInvalidCode, IPCErrorFamilyMask and any code that shares no bit with
            // IPCErrorInvalidCode, so a bad code fails at construction.
            if(code == IPCErrorCode.IPCErrorInvalidCode || code == IPCErrorCode.IPCErrorFamilyMask || (code & IPCErrorCode.IPCErrorInvalidCode) == 0) { throw new ArgumentException(code + " is not usable as an error code..."); }
            this.Code = code;
            this.Message = message;
        }
        public IPCError(IPCErrorCode code,string message,IPCError previousError) : this(code,message) { this.PreviousError = previousError; }
        public static IPCError UnknownError() { return new IPCError(IPCErrorCode.IPCGeneralErrorUnknown,"Unknown Error: no information provided"); }
        private static Regex _NewlineRexExp = new Regex("(\r\n|\n)");
        /// <summary>
        /// Message lines are indented by four spaces: code X with message "a\nb" prints "[X]", "
        /// a", "    b", and a previous error follows after "  ^ " with its own lines indented
        /// again, so deeper errors sit further right.
        /// </summary>
        public override string ToString() {
            string err = "[" + this.Code + "]" + "\n    " + _NewlineRexExp.Replace(this.Message,"\n    ");
            if(this.PreviousError != null) {
                err += "\n  ^ " + _NewlineRexExp.Replace(this.PreviousError.ToString(),"\n    ");
            }
            return err;
        }
    }
}
