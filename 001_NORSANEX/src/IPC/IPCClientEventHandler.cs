/*
 * Default event handler that forwards each callback to an optional delegate property and, when
 * that property is null, writes a description of the call to the logger given at construction. The
 * stream start callbacks then return a progress delegate that always answers Continue, so a
 * transfer still runs to its end with its chunks discarded.
 */
using System;
namespace NORSANEX.IPC {
    public class IPCClientEventHandler : IIPCClientEventHandler {
        public Action<IPCRequest,IPCError> OnClientError { get; set; }
        public Action<IPCRequest,IPCResponse> OnResponse { get; set; }
        public Func<IPCRequest,IPCResponse,IPCStreamProgressDelegate> OnStreamUploadStart { get; set; }
        public Func<IPCRequest,IPCResponse,IPCStreamProgressDelegate> OnStreamDownloadStart { get; set; }

        private IPCLogger _Logger;
        private object _Lock = new object();
        /// <summary>
        /// A logger is required because every unset callback falls back to it.
        /// </summary>
        public IPCClientEventHandler(IPCLogger logger) {
            if(logger == null) { throw new ArgumentNullException("logger cannot be null..."); }
            this._Logger = logger;
        }
        private void _Log(object source, params object[] arguments) { this._Logger.Log(source,arguments); }

        /// <summary>
        /// Without OnClientError the log shows "(null)" for a missing request, since Request
        /// reports null requests through this path.
        /// </summary>
        public void OnIPCClientError(IPCRequest request,IPCError error) {
            if(this.OnClientError != null) { this.OnClientError(request,error); }
            else { this._Log(this + "\nRequest: " + (request == null ? "(null)" : request.ToString()) + "\nError: " + error); }
        }
        public void OnIPCResponse(IPCRequest request,IPCResponse response) {
            if(this.OnResponse != null) { this.OnResponse(request,response); }
            else {
                // ERR responses log their Error; others log Data only when the content type is
                // Data, so stream responses show just the header.
                if(response.Status == IPCResponseStatus.ERR) {
                    this._Log(this + "\n" + response + "\n" + response.Header  + "\nError: " + response.Error);
                } else {
                    this._Log(this + "\n" + response + "\n" + response.Header +
                        (response.ContentType == IPCPacketContentType.Data ? "\nData\n>" + response.Data + "<" : ""));
                }
            }
        }

        /// <summary>
        /// Whatever OnStreamUploadStart returns is passed back unchecked; a null from it makes the
        /// connection report a protocol error.
        /// </summary>
        public IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request,IPCResponse response) {
            if(this.OnStreamUploadStart != null) { return this.OnStreamUploadStart(request,response); }
            this._Log(this + "\nOnStreamUploadStart has not been set ! (data will go nowhere...)" +
                "\nUpload starts for request: " + request + "\nServer response          : " + response);
            return new IPCStreamProgressDelegate((dataStream,dataChunk) => { return IPCStreamStatus.Continue; });
        }
        /// <summary>
        /// As for uploads, the delegate's result is passed through, and a null makes the download
        /// fail in the connection.
        /// </summary>
        public IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request,IPCResponse response) {
            if(this.OnStreamDownloadStart != null) { return this.OnStreamDownloadStart(request,response); }
            this._Log(this + "\nOnStreamDownloadStart has not been set ! (data will go nowhere...)" +
                "\nUpload starts for request: " + request + "\nServer response          : " + response);
            return new IPCStreamProgressDelegate((dataStream,dataChunk) => { return IPCStreamStatus.Continue; });
        }
        public override string ToString() { return "[" + this.GetType().Name + "]"; }
    }
}
