/*
 * Runs one synchronous request at a time over a named pipe. Request stores the caller's event
 * handler and state object, opens a fresh client pipe and socket, sends the request and reads one
 * response. It records that response's status in the state object, then hands the response to the
 * handler and runs any stream upload and then any download. Failures at each step are wrapped in
 * IPCError chains and routed through _TryOnIPCClientError, which marks the state object and
 * notifies the handler. Each Request that gets past its argument checks ends by closing the pipe
 * and clearing the per-request fields, so no connection is kept between calls.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
namespace NORSANEX.IPC {
    /// <summary>
    /// The private constructor means instances are obtained through CreateClientConnection or
    /// CloneClientConnection.
    /// </summary>
    public class IPCClientConnection {
        public string PipeName { get; protected set; }
        /// <summary>
        /// Milliseconds per connection attempt; any value below 1 is stored as -1, which
        /// NamedPipeClientStream.Connect treats as an infinite wait, so 0 does not mean fail
        /// immediately.
        /// </summary>
        public int ConnectionTimeout {
            get { return this._ConnectionTimeout; }
            set { this._ConnectionTimeout = (value < 1 ? -1 : value); }
        }
        private int _ConnectionTimeout = 200;
        /// <summary>
        /// Number of extra connection attempts after the first, clamped to 0..10: setting 15 stores
        /// 10 and -2 stores 0, so at most 11 attempts are made.
        /// </summary>
        public int ConnectionRetryCount {
            get { return this._ConnectionRetryCount; }
            set { this._ConnectionRetryCount = (value <= 0 ? 0 : (value > 10 ? 10 : value)); }
        }
        public int _ConnectionRetryCount = 3;
        private IPCClientConnection(string pipeName) { this.PipeName = pipeName; }
        /// <summary>
        /// Rejects null or empty names up front; the name is later combined with the local machine
        /// "." in _CreateClientPipe.
        /// </summary>
        public static IPCClientConnection CreateClientConnection(string pipeName) {
            if (String.IsNullOrEmpty(pipeName)) { throw new ArgumentException("pipeName cannot be null nor empty..."); }
            return new IPCClientConnection(pipeName);
        }
        /// <summary>
        /// Copies only the pipe name and the two connection settings; the copy starts with no
        /// request, handler, state or logger, and going through the setters reapplies the clamping,
        /// which leaves already valid values unchanged.
        /// </summary>
        public virtual IPCClientConnection CloneClientConnection() {
            return new IPCClientConnection(this.PipeName) { ConnectionTimeout = this.ConnectionTimeout, ConnectionRetryCount = this.ConnectionRetryCount };
        }
        /// <summary>
        /// Per-request fields, set by Request and cleared by _ResetConnectionContext, apart from
        /// the event handler, which stays assigned after a request completes.
        /// </summary>
        private IPCRequestState _RequestState;
        private IPCRequest _RequestInProgress;
        private NamedPipeClientStream _ClientPipe;
        private IPCSocket _ClientSocket;
        private IIPCClientEventHandler _ClientEventHandler;
        /// <summary>
        /// Created on first access with an owner id such as "[IPCClientConnection] 'myPipe'";
        /// GetType() gives the runtime type name, so a subclass shows its own name.
        /// </summary>
        public IPCLogger Logger {
            get {
                if(this._Logger == null) { this._Logger = new IPCLogger("[" + this.GetType().Name + "] '" + this.PipeName + "'"); }
                return this._Logger;
            }
        }
        private IPCLogger _Logger;
        /// <summary>
        /// Returns only after the response, any callbacks and any stream transfers are done. A null
        /// handler or state throws, while a null request or one arriving while another is in
        /// progress (for example a handler calling Request from inside a callback) is reported as a
        /// client error to the new handler instead.
        /// </summary>
        public void Request(IPCRequest request, IIPCClientEventHandler clientEventHandler, IPCRequestState requestState) {
            IPCError err = null;
            IIPCClientEventHandler previousHandler = this._ClientEventHandler;
            IPCRequestState previousState = this._RequestState;
            
            // The handler and state are stored after their own null checks so that
            // _TryOnIPCClientError can report through them; the previous ones are restored on refusal.
            if(clientEventHandler == null) { throw new ArgumentException("clientEventHandler cannot be null..."); }
            if(requestState == null) { throw new ArgumentException("requestState cannot be null..."); }
            this._ClientEventHandler = clientEventHandler;
            this._RequestState = requestState;
            if(request == null) {
                this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientConnectionErrorNullRequest,"Request is null"));
                this._ClientEventHandler = previousHandler;
                this._RequestState = previousState;
                return;
            } else if(this._RequestInProgress != null) {
                this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientConnectionErrorRequestInProgress,"Cannot send request : " + request + "\nRequest in progress : " + this._RequestInProgress));
                this._ClientEventHandler = previousHandler;
                this._RequestState = previousState;
                return;
            }
            // Marks the connection busy before any I/O so re-entrant calls are refused; the
            // _ResetConnectionContext call at the end clears it on every path below.
            this._RequestInProgress = request;
            this._RequestState.SetStateConnecting();
            // Connection failures end here: the handler gets the chained error and the state
            // records ConnectionFailed, then the request is still ended and the context reset
            // below.
            if(!this._TryCreateConnectionContext(ref err)) {
                this._TryOnIPCClientError(request,err);
                this._RequestState.SetStateConnectionFailed();
            } else if(this._ClientSocket.SendRequest(request,ref err)) {
                this._RequestState.SetStateRequestSent();
                // A null response means the read failed; the read error becomes the PreviousError
                // of a communication error, and none of the ACK/NAK/ERR state changes happen.
                IPCResponse response = this._ClientSocket.ReadResponse(ref err);
                if(response == null) {
                    this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,"Could not read response for request: " + request,err));
                } else {
                    // The state is updated from the status before the handler sees the response; a
                    // status other than ACK, NAK or ERR changes no state but the response is still
                    // forwarded.
                    if(response.Status == IPCResponseStatus.ACK) { this._RequestState.SetStateRequestAccepted(response); }
                    else if(response.Status == IPCResponseStatus.NAK) { this._RequestState.SetStateRequestRefused(response); }
                    else if(response.Status == IPCResponseStatus.ERR) { this._RequestState.SetStateErrorResponse(response.Error); }
                    this._HandleServerResponse(request,response);
                }
            } else { this._TryOnIPCClientError(request,err); }
            // Runs on success and on failure alike; the reset closes the pipe, so each Request
            // opens a new connection.
            this._RequestState.SetRequestEnded();
            this._ResetConnectionContext();
        }
        /// <summary>
        /// The handler sees the response before any transfer starts. A Stream request uploads only
        /// if the response was ACK (checked in _TryStartUpload); a Stream response downloads
        /// whatever its status, and both can run for one request, upload first.
        /// </summary>
        private void _HandleServerResponse(IPCRequest request,IPCResponse response) {
            IPCError err = null;
            // Foreward response
            this._TryOnIPCResponse(request,response);
            // Upload (Client -> Server)
            if(request.ContentType == IPCPacketContentType.Stream) {
                if(!this._TryStartUpload(request,response,ref err)) {
                    this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,"Upload error",err));
                }
            }
            // Download (Server -> Client)
            if(response.ContentType == IPCPacketContentType.Stream) {
                if(!this._TryStartDownload(request,response,ref err)) {
                    this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,"Download error",err));
                }
            }
        }
        /// <summary>
        /// Exceptions thrown by the handler become a client error instead of escaping Request, so
        /// upload, download and cleanup still run.
        /// </summary>
        private void _TryOnIPCResponse(IPCRequest request,IPCResponse response) {
            try { this._ClientEventHandler.OnIPCResponse(request,response); }
            catch(Exception ex) {
                this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientProtocolErrorException,"[" + ex.GetType().Name + "] within OnIPCResponse for request: " + request + "\nMessage: " + ex.Message));
            }
        }
        /// <summary>
        /// Last stop for error reporting: the state is marked before the handler is called, and any
        /// exception from either is only logged, never rethrown.
        /// </summary>
        private void _TryOnIPCClientError(IPCRequest request,IPCError error) {
            try {
                this._RequestState.SetStateClientError(error);
                this._ClientEventHandler.OnIPCClientError(request,error);
            } catch(Exception ex) {
                this.Logger.Error("[" + ex.GetType().Name + "] within OnIPCClientError." +
                    "\nMessage: " + ex.Message +
                    "\nOccured while trying to foreward the following error:" +
                    "\n" + error);
            }
        }
        /// <summary>
        /// Returns true without sending anything when the server did not ACK, since a refused or
        /// erroneous request has nothing to upload. The chunk getter is obtained before
        /// OnIPCStreamUploadStart runs, so a stream that cannot provide one fails before the
        /// application prepares anything.
        /// </summary>
        private bool _TryStartUpload(IPCRequest request,IPCResponse response,ref IPCError error) {
            IPCStreamNextChunkGetterDelegate nextChunkGetter = null;
            IPCStreamProgressDelegate chunkUploadDelegate = null;

            // Request denied or erroneus
            if(response.Status != IPCResponseStatus.ACK) { return true; }
            // It seems to be an invalid request from the beginning...
            if(request.DataStream == null) {
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,"Request DataStream is null!\nRequest: " + request);
                return false;
            }
            // We aquire the next chunk getter delegate
            if((nextChunkGetter = request.DataStream.AquireNextChunkGetter(this,ref error)) == null) { return false; }
            // We ask/initiate the app/client to prepare our stream upload...
            try { chunkUploadDelegate = this._ClientEventHandler.OnIPCStreamUploadStart(request,response); }
            catch(Exception ex) {
                this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientProtocolErrorException,"[" + ex.GetType().Name +
                    "] in OnIPCStreamUploadStart for request: " + request + "\nMessage: " + ex.Message));
                return false;
            }
            if(chunkUploadDelegate == null) {
                error = new IPCError(IPCErrorCode.IPCClientProtocolError,"OnIPCStreamUploadStart cannot return null.\nRequest: " + request);
                return false;
            }
            return this._TryUploadDataStream(request,nextChunkGetter,chunkUploadDelegate,ref error);
        }
        /// <summary>
        /// Loops until the request stream reports IsAtEnd, so its chunk getter must advance it;
        /// each chunk is sent on the socket, the state is marked as uploading, and the progress
        /// delegate gets the stream and the chunk. A failed send returns false with the socket's
        /// error, and exceptions from the send and from the delegate are caught separately so the
        /// error names the side that failed.
        /// </summary>
        private bool _TryUploadDataStream(IPCRequest request,IPCStreamNextChunkGetterDelegate nextChunkGetter,
            IPCStreamProgressDelegate chunkUploadDelegate,ref IPCError error) {
            // A chunk getter that returns null ends the upload with a failure; otherwise the
            // stream's IsAtEnd ends the loop.
            while(!request.DataStream.IsAtEnd) {
                IPCStreamChunk streamChunk = null;
                // We get the next chunk...
                if((streamChunk = nextChunkGetter(ref error)) != null) {
                    try {
                        // We send the chunk
                        if(!this._ClientSocket.SendStreamChunk(streamChunk,ref error)) { return false; }
                        try {
                            // Chunk sent ! We let the client know about it...
                            this._RequestState.SetStateUplaodInProgress();
                            IPCStreamStatus status;
                            if((status = chunkUploadDelegate(request.DataStream,streamChunk)) != IPCStreamStatus.Continue) {
                                error = new IPCError(IPCErrorCode.IPCGeneralErrorNotImplemented,"IPCStreamStatus: " + status + " is not implemented for now...");
                            }
                        } catch(Exception ex) {
                            error = new IPCError(IPCErrorCode.IPCClientProtocolErrorException,"[" + ex.GetType().Name +
                                "] within the progress delegate for request: " + request + "\nMessage: " + ex.Message);
                            return false;
                        }
                    } catch(Exception ex) {
                        error = new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,"[" + ex.GetType().Name +
                            "] while sending the data for the request: " + request + "\nMessage: " + ex.Message);
                        return false;
                    }
                } else { return false; }
            }
            return true;
        }
        /// <summary>
        /// Unlike the upload, this does not check the response status; it relies on the response
        /// carrying a DataStream that describes the incoming content. The local down stream is
        /// built from that content type and length and bound to the current socket, so it must be
        /// created before _ResetConnectionContext drops the socket.
        /// </summary>
        private bool _TryStartDownload(IPCRequest request,IPCResponse response,ref IPCError error) {
            IPCStream downStream = null;
            IPCStreamNextChunkGetterDelegate nextChunkGetter = null;
            IPCStreamProgressDelegate chunkDownloadDelegate = null;

            // It seems to be an invalid response from the beginning...
            if(response.DataStream == null) {
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,
                    "Response DataStream is null!\nRequest : " + request + "\nResponse: " + response);
                return false;
            }
            // We try to create a down stream...
            if((downStream = IPCStream.CreateDownStream(response.DataStream.ContentType,response.DataStream.ContentLength,this._ClientSocket,ref error)) == null) { return false; }
            // We aquire the next chunk getter delegate
            if((nextChunkGetter = downStream.AquireNextChunkGetter(this,ref error)) == null) { return false; }
            // We ask/initiate the app/client to prepare our stream download...
            try { chunkDownloadDelegate = this._ClientEventHandler.OnIPCStreamDownloadStart(request,response); }
            catch(Exception ex) {
                this._TryOnIPCClientError(request,new IPCError(IPCErrorCode.IPCClientProtocolErrorException,"[" + ex.GetType().Name +
                    "] in OnIPCStreamDownloadStart for request: " + request + "\nMessage: " + ex.Message));
                return false;
            }
            if(chunkDownloadDelegate == null) {
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication,"OnIPCStreamDownloadStart cannot return null.\nRequest: "
                    + request + "\nResponse: " + response);
                return false;
            }
            return this._TryDownloadDataStream(request,downStream,nextChunkGetter,chunkDownloadDelegate,ref error);
        }
        /// <summary>
        /// Same loop shape as the upload but driven by the local down stream's IsAtEnd: each
        /// received chunk marks the state as downloading and is passed to the delegate, and a null
        /// chunk ends with false and whatever error the getter set.
        /// </summary>
        private bool _TryDownloadDataStream(IPCRequest request,IPCStream downStream,IPCStreamNextChunkGetterDelegate nextChunkGetter,
            IPCStreamProgressDelegate chunkDownloadDelegate,ref IPCError error) {

            while(!downStream.IsAtEnd) {
                IPCStreamChunk streamChunk = null;
                // We get the next incoming chunk...
                if((streamChunk = nextChunkGetter(ref error)) == null) {
                    // We did or could not receive the chunk...
                    return false;
                } else {
                    try {
                        // Chunk arrived ! We let the client know about it...
                        this._RequestState.SetStateDownloadInProgress();
                        IPCStreamStatus status;
                        if((status = chunkDownloadDelegate(downStream,streamChunk)) != IPCStreamStatus.Continue) {
                            error = new IPCError(IPCErrorCode.IPCGeneralErrorNotImplemented,"IPCStreamStatus: " + status + " is not implemented for now...");
                        }
                    }
                    catch(Exception ex) {
                        error = new IPCError(IPCErrorCode.IPCClientProtocolErrorException,"[" + ex.GetType().Name +
                            "] in the progress delegate for request: " + request + "\nMessage: " + ex.Message);
                        return false;
                    }
                }
            }
            return true;
        }

        /* ----------------------------
         * Context - Helper Functions
         */
        protected virtual NamedPipeClientStream _CreateClientPipe() {
            // Override point for the pipe: the default is a duplex pipe on the local machine
            // ("."), and whatever is returned is checked by _TryCreateClientPipe.
            return new NamedPipeClientStream(".",this.PipeName,PipeDirection.InOut);
        }
        private bool _TryCreateClientPipe(ref IPCError error) {
            this._ClientPipe = this._CreateClientPipe();
            // A returned pipe must be duplex, unconnected and synchronous; an invalid one is
            // discarded so the context is not left half built.
            if(this._ClientPipe == null || !this._ClientPipe.CanRead || !this._ClientPipe.CanWrite || this._ClientPipe.IsConnected || this._ClientPipe.IsAsync) {
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorInvalidPipe,"_CreateClientPipe() must return a valid client pipe." +
                    "\nIt must not be null, opened in read/write mode (in/out), cannot be already connected." +
                    "\nNote that this version of IPCClient does not support PipeOptions.Asynchronous...");
                this._ClientPipe = null;
                return false;
            }
            return true;
        }
        /* ----------------------------
         * Context
         */
        private bool _TryCreateConnectionContext(ref IPCError error) {
            if(this._ClientPipe == null) {
                if(!this._TryCreateClientPipe(ref error)) {
                    error = new IPCError(IPCErrorCode.IPCClientConnectionErrorConnection,"Could not create the connection context",error);
                    return false;
                }
            }
            if(!this._ClientPipe.IsConnected) {
                if(!this._ConnectToPipe(this.ConnectionRetryCount,ref error)) {
                    error = new IPCError(IPCErrorCode.IPCClientConnectionErrorConnection,"Could not connect to server '" + this.PipeName + "'",error);
                    // Closing and clearing the pipe means the next call to this method starts
                    // again from _TryCreateClientPipe.
                    this._ClientPipe.Close();
                    this._ClientPipe = null;
                    return false;
                }
            }
            if(this._ClientSocket == null) {
                // If socket creation fails the pipe stays open here; the final
                // _ResetConnectionContext in Request closes it.
                if((this._ClientSocket = IPCSocket.CreateIPCSockect(this._ClientPipe,ref error)) == null) {
                    error = new IPCError(IPCErrorCode.IPCClientConnectionErrorConnection,"Could not create the socket to connect to server '" + this.PipeName + "'",error);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Retries by recursion. With ConnectionRetryCount 3 and ConnectionTimeout 200, the first
        /// call passes 3 and each timeout or IOException decrements it, giving up to 4 attempts of
        /// 200 ms before the error reads "4 tries of 200ms each". The code is ServerUnreachable or
        /// ServerBusy depending on which exception ended the last attempt.
        /// </summary>
        private bool _ConnectToPipe(int retryCount,ref IPCError error) {
            try {
                this._ClientPipe.Connect(this.ConnectionTimeout);
            } catch(TimeoutException) {
                if(retryCount > 0) { return this._ConnectToPipe(--retryCount,ref error); }
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorServerUnreachable,"Connection failed after " + (this.ConnectionRetryCount + 1) + " tries of " + this.ConnectionTimeout + "ms each");
                return false;
            } catch(IOException) {
                if(retryCount > 0) { return this._ConnectToPipe(--retryCount,ref error); }
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorServerBusy,"Connection failed after " + (this.ConnectionRetryCount + 1) + " tries of " + this.ConnectionTimeout + "ms each");
                return false;
            } catch(InvalidOperationException) {
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorAlreadyConnected,"The client is already connected to the server '" + this.PipeName + "'");
                return true;
            } catch(Exception ex) {
                error = new IPCError(IPCErrorCode.IPCClientConnectionErrorConnection,"Unknown exception ["
                    + ex.GetType().Name + "]\nMessage: " + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears every per-request field except the event handler; after this, Request accepts a
        /// new request.
        /// </summary>
        private void _ResetConnectionContext() {
            if(this._ClientPipe != null) { this._ClientPipe.Close(); }
            this._ClientPipe = null;
            this._ClientSocket = null;
            this._RequestInProgress = null;
            this._RequestState = null;
        } 
    }
}
