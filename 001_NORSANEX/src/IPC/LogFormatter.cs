/*
 * Holds the log template as lines plus the settings IPCLogger reads while formatting: line
 * separator, backtrace depth, message indentation, custom variables and hooks run around each
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace NORSANEX.IPC {
    public class LogFormatter {
        public Action<LogFormatter> PreFormatAction;
        public Action<LogFormatter> PostFormatAction;
        /// <summary>
        /// Stored as lines and rejoined with the current EOL on every read, so changing EOL also
        /// changes the template's line breaks; null or empty restores the default lines.
        /// </summary>
        public String Format {
            get { return LogFormatter.ArrayJoin(this._FormatLines,this.EOL); }
            set {
                if(String.IsNullOrEmpty(value)) { this._FormatLines = _DefaultFormatLines; }
                else {
                    this._FormatLines = value.Split(new[] { "\r\n","\n" },StringSplitOptions.None);
                }
            }
        }
        public void SetFormat(string[] lines) {
            if(lines == null || lines.Length == 0) { this.Format = null; return; }
            // The caller's array is kept without copying.
            this._FormatLines = lines;
        }
        /// <summary>
        /// An empty array gives ""; {a,b,c} with ", " gives "a, b, c".
        /// </summary>
        public static String ArrayJoin(System.Object[] array,string separator) {
            String result = "";
            int i = 0;
            if(array.Length > 0) {
                for(; i < array.Length - 1; i++) { result += array[i] + separator; }
                result += array[i];
            }
            return result;
        }
        /// <summary>
        /// Prints "ReturnType DeclaringType.Name(...)" with spaces inside the parentheses only when
        /// there are parameters; constructors have no return type, so the text starts with a space.
        /// </summary>
        public static string PrettyPrint(MethodBase method) {
            MethodInfo info = method as MethodInfo;
            ParameterInfo[] p = method.GetParameters();
            return (info != null ? info.ReturnType.ToString() : "") + " " + method.DeclaringType + "." + method.Name +
                "(" + (p.GetLength(0) > 0 ? " " : "") + LogFormatter.ArrayJoin(method.GetParameters(),", ") +
                (p.GetLength(0) > 0 ? " " : "") + ")";
        }
        public static string EscapeFormatPlaceHolder(string source) { return source.Replace("{","{{").Replace("}","}}"); }
        public LogFormatter() { }

        private static string[] _DefaultFormatLines = new[] { "--","Level: {LogLevel}","Time : {LogDateTime} ({LogTimestamp})","Owner: {OwnerID}","","{StackTrace}","","{Message}","--" };
        private string[] _FormatLines = LogFormatter._DefaultFormatLines;
        public String EOL = "\n";
        public UInt32 NumberOfBacktrace = 2;
        public bool IndentMessage = true;
        public Dictionary<String,String> Variables = new Dictionary<String,String>();
    }
}
