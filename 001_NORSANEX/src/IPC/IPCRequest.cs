/*
 * Builds requests through static factories that validate the query and attach a payload, reporting
 * problems through the ref IPCError instead of throwing; each factory returns null on failure.
 */
using System;
namespace NORSANEX.IPC {
    [Serializable]
    public class IPCRequest : IPCPacket {
        public IPCRequestType Type { get; protected set; }
        public string Query { get; protected set; }
        protected IPCRequest(IPCRequestType type,string query) {
            this.Type = type;
            // A null query is stored as "", which lets header requests pass null.
            this.Query = query != null ? query : "";
        }
        public static IPCRequest _CreateRequest(IPCRequestType type,string query,ref IPCError error) {
            // Only Header requests may have an empty query; Get and Post with "" or null fail with
            // IPCRequestErrorIncomplete.
            if(type != IPCRequestType.Header && String.IsNullOrEmpty(query)) {
                error = new IPCError(IPCErrorCode.IPCRequestErrorIncomplete,"The query cannot be null nor empty.\nUse CreateHeaderRequest() (IPCRequestType.Header) for this purpose...");
                return null;
            }
            return new IPCRequest(type,query);
        }
        public static IPCRequest CreateHeaderRequest(ref IPCError error) { return IPCRequest._CreateRequest(IPCRequestType.Header,null,ref error); }
        public static IPCRequest CreateGetRequest(string query,ref IPCError error) { return IPCRequest._CreateRequest(IPCRequestType.Get,query,ref error); }
        public static IPCRequest CreatePostRequest(string query,object data,ref IPCError error) {
            IPCRequest request = null;
            if((request = IPCRequest._CreateRequest(IPCRequestType.Post,query,ref error)) == null) { return null; }
            // Checked here because SetData returns false for null without setting an error, which
            // would leave no explanation.
            if(data == null) {
                error = new IPCError(IPCErrorCode.IPCRequestErrorIncomplete,"Null data is not allowed for POST request: " + request);
                return null;
            }
            // The payload error is kept as PreviousError of the returned error.
            if(!request.SetData(data,ref error)) {
                error = new IPCError(IPCErrorCode.IPCRequestErrorIncomplete,"Could not create POST request: " + request,error);
                return null;
            }
            return request;
        }
        public static IPCRequest CreatePostRequest(string query,IPCStream dataStream,ref IPCError error) {
            IPCRequest request = null;
            if((request = IPCRequest._CreateRequest(IPCRequestType.Post,query,ref error)) == null) { return null; }
            if(!request.SetDataStream(dataStream,ref error)) {
                error = new IPCError(IPCErrorCode.IPCRequestErrorIncomplete,"Could not create POST request: " + request,error);
                return null;
            }
            return request;
        }
        /// <summary>
        /// A Get request with query "a/b" and no payload prints "[IPCRequest (Empty)] Get a/b".
        /// </summary>
        public override string ToString() { return base.ToString() + " " + Type.ToString() + " " + this.Query; }
    }
}
