/*
 * Key/value header for packets, backed by a StringDictionary, whose keys are case-insensitive.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
namespace NORSANEX.IPC {
    [Serializable]
    public class IPCHeader {
        protected StringDictionary _Items { get; set; }
        public IPCHeader() { this._Items = new StringDictionary(); }
        /// <summary>
        /// The given dictionary is used directly, not copied, so later changes to it show in the
        /// header; null gives an empty one.
        /// </summary>
        public IPCHeader(StringDictionary initialKeysAndValues) { this._Items = initialKeysAndValues != null ? initialKeysAndValues : new StringDictionary(); }
        public string this[string key] {
            // A missing key reads as null; setting adds or replaces.
            get { return this._Items.ContainsKey(key) ? this._Items[key] : null; }
            set { this._Items[key] = value; }
        }
        public Boolean ContainsKey(string key) { return this._Items.ContainsKey(key); }
        public Boolean ContainsValue(string value) { return this._Items.ContainsValue(value); }
        public ICollection Keys() { return this._Items.Keys; }
        public ICollection Values() { return this._Items.Values; }
        public override string ToString() {
            int count = this._Items.Count;
            int i = 0;
            string str = "";
            // Entries are joined with "\n" and no trailing newline; an empty header prints
            // "[IPCHeader] (Empty)", or the runtime type's name for a subclass.
            foreach(DictionaryEntry item in this._Items) { str += item.Key + ": " + item.Value + (++i < count ? "\n" : ""); }
            return "[" + this.GetType().Name + "]" + (str == "" ? " (Empty)" : "\n" + str);
        }
    }
}
