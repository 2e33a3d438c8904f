/*
 * Formats log entries through a LogFormatter and writes them to a file or the console. _Log
 * filters by level, builds the message from the source object and fills the placeholders of the
 * formatter's line template. It then writes under a lock, appending to OutputFilePath when that is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
namespace NORSANEX.IPC {
    public class IPCLogger {
        /// <summary>
        /// A lower value is more severe; an entry is kept when its level is at or below LogLevel.
        /// </summary>
        public enum LoggingLevel { Error = 0,Warning = 1,Log = 2 }
        public LogFormatter Formatter { get { return this._Formatter; } set { this._Formatter = value != null ? value : new LogFormatter(); } }
        public string OutputFilePath { get; set; }
        public string OwnerID { get; private set; }
        public LoggingLevel LogLevel = LoggingLevel.Log;
        private LogFormatter _Formatter = new LogFormatter();
        private object _lock = new object();
        public IPCLogger(string ownerID) { this.OwnerID = ownerID ?? "Unknown"; }

        /// <summary>
        /// With NumberOfBacktrace 2, i1 is 6 and the loop visits only frame 4, printed as "-1 :
        /// ...", then frame 3 follows as "In : ...". A count of 1 leaves the loop empty and prints
        /// only the "In" line; frames are listed from the outermost caller inward.
        /// </summary>
        private string _StackTrace() {
            int i0 = 4; // Skip Logger.Log,Error,Warning and _Log
            int i1 = (int)(i0 + this.Formatter.NumberOfBacktrace);
            if(this.Formatter.NumberOfBacktrace == 0) { return ""; }
            string stack = "";
            for(int i = i1 - 2; i >= i0; i--) {
                StackFrame frame = new StackFrame(i,true);
                MethodBase method = frame.GetMethod();
                if(method == null) { continue; }
                stack += String.Format("-{0} : {1}" + this.Formatter.EOL,i - i0 + 1,LogFormatter.PrettyPrint(method));
            }
            StackFrame frame0 = new StackFrame(i0 - 1,true);
            MethodBase method0 = frame0.GetMethod();
            return stack + "In : " + LogFormatter.PrettyPrint(method0);
        }

        private void _Log(LoggingLevel level,object source,params Object[] arguments) {
            System.DateTime now = System.DateTime.Now;
            // With LogLevel Warning, Log entries (2) are dropped while Error and Warning pass.
            if(level > this.LogLevel) { return; }

            // Runs before Format is read, so the action can change the template for this entry.
            if(this.Formatter.PreFormatAction != null) { this.Formatter.PreFormatAction.Invoke(this.Formatter); }

            String finalMsg = this.Formatter.Format;
            String msg = "";

            if(source == null) { msg = "Object : (null)"; }
            else if(source.GetType().Equals(typeof(string))) {
                // Strings without arguments have their braces doubled by EscapeFormatPlaceHolder;
                // with arguments they go through String.Format, so a literal brace must then be
                // written doubled.
                if(arguments.Length == 0) { msg = LogFormatter.EscapeFormatPlaceHolder(source as string); }
                else { msg = String.Format(source as string,arguments); }
            } else { msg = "Object  : " + source.GetType() + this.Formatter.EOL + "ToString: " + source.ToString(); }

            if(this.Formatter.IndentMessage) { msg = "\t" + new Regex("(\r\n|\n)").Replace(msg,this.Formatter.EOL + "\t"); }
            // {Message} is substituted before the custom Variables, so a "{name}" inside the
            // message text is also replaced by that variable; an empty template skips all
            // substitution and writes an empty line.
            if(finalMsg != "") {
                finalMsg = finalMsg.Replace("{StackTrace}",this._StackTrace());
                finalMsg = finalMsg.Replace("{LogLevel}",level.ToString());
                finalMsg = finalMsg.Replace("{LogDateTime}",now.ToShortDateString() + " " + now.ToShortTimeString());
                finalMsg = finalMsg.Replace("{LogTimestamp}",now.Ticks.ToString());
                finalMsg = finalMsg.Replace("{OwnerID}",this.OwnerID);
                finalMsg = finalMsg.Replace("{Message}",msg);
                foreach(KeyValuePair<String,String> entry in this.Formatter.Variables) {
                    finalMsg = finalMsg.Replace("{" + entry.Key + "}",LogFormatter.EscapeFormatPlaceHolder(entry.Value));
                }
            }
            lock(this._lock) {
                if(this.OutputFilePath != null) {
                    using(StreamWriter sw = new StreamWriter(this.OutputFilePath,true)) {
                        sw.WriteLine(finalMsg);
                    }
                } else { Console.WriteLine(finalMsg); }
                if(this.Formatter.PostFormatAction != null) { this.Formatter.PostFormatAction.Invoke(this.Formatter); }
            }
        }
        public void Log(object source,params Object[] arguments) { }
        public void Warning(object source,params Object[] arguments) { }
        public void Error(object source,params Object[] arguments) { }
    }

}
