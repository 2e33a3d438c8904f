/*
 * Base packet: a header plus at most one payload, either a serializable object or an IPCStream,
 * with ContentType telling which one is set (Empty, Data or Stream).
 */
using System;
namespace NORSANEX.IPC {
    [Serializable]
    public abstract class IPCPacket {
        public IPCHeader Header { get; protected set; }
        public IPCPacketContentType ContentType { get; protected set; }
        public Type DataType {
            get { return this._Data != null ? this._Data.GetType() : null; }
        }
        public Object Data { get { return this._Data; } }
        /// <summary>
        /// "is T" is false for null, so a packet with no data returns default(T) and sets an error
        /// for any T.
        /// </summary>
        public T GetDataAs<T>(ref IPCError error) {
            if(this._Data is T) { return (T)this._Data; }
            else {
                error = new IPCError(IPCErrorCode.IPCPacketErrorUnexpectedDataType,"Packet: " + this +
                    "\nCannot return data as : " + typeof(T).Name + 
                    "\nCurrent data type is  : " + (this._Data == null ? "(null)" : this._Data.GetType().Name));
                return default(T);
            }
        }
        private object _Data;
        /// <summary>
        /// Both payload setters clear both payloads first, so Data and DataStream exclude each
        /// other and a failed call leaves the packet Empty. A null object returns false without
        /// setting error.
        /// </summary>
        public bool SetData(object data,ref IPCError error) {
            Type objType = null;
            this.ContentType = IPCPacketContentType.Empty;
            this._Data = null;
            this._DataStream = null;
            if(data == null) {
                return false;
            }
            objType = data.GetType();
            // Only the runtime type's Serializable flag is checked.
            if(!objType.IsSerializable) {
                error = new IPCError(IPCErrorCode.IPCPacketErrorDataNotSerializable,"Object of type: " + objType + " (or one of its member Type) is not serializable");
                return false;
            }
            this.ContentType = IPCPacketContentType.Data;
            this._Data = data;
            return true;
        }
        private IPCStream _DataStream;
        public IPCStream DataStream { get { return this._DataStream; } }
        /// <summary>
        /// Unlike SetData, a null stream does produce an error.
        /// </summary>
        public bool SetDataStream(IPCStream dataStream,ref IPCError error) {
            this.ContentType = IPCPacketContentType.Empty;
            this._Data = null;
            this._DataStream = null;
            if(dataStream == null) {
                error = new IPCError(IPCErrorCode.IPCPacketErrorStreamIsNull,"The data stream is null");
                return false;
            }
            this.ContentType = IPCPacketContentType.Stream;
            this._DataStream = dataStream;
            return true;
        }
        protected IPCPacket() {
            this.ContentType = IPCPacketContentType.Empty;
            this.Header = new IPCHeader();
        }
        public override string ToString() { return "[" + this.GetType().Name + " (" + this.ContentType + ")" + "]"; }
    }
}
