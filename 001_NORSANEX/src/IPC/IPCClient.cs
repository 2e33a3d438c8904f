/*
 * Sends requests over a pipe client connection and routes their results to an event handler.
 * Request runs on the caller's thread through the shared Connection. AsyncRequest starts a new
 * thread and a cloned connection for each call, with an optional state-change callback. Results go
 * to the handler passed in, else to ClientEventHandler, which is this object unless another was
 * set. The base callbacks only log an error, so a handler must be supplied or they must be
 * overridden.
 */
using System.IO.Pipes;
using System.Security.Principal;

namespace NORSANEX.IPC {
	public class IPCClient: IIPCClientEventHandler {
		//	========================================
		//	PROTECTED members
		//	========================================
		protected IIPCClientEventHandler	_ClientEventHandler;
		/// <summary>
		/// Guards the lazy creation of _Logger, which callbacks on several request threads may
		/// reach at once.
		/// </summary>
		private object						_Lock					= new object();
		private IPCLogger					_Logger;

		public IPCClientConnection Connection {
			get; protected set;
		}
		public IIPCClientEventHandler ClientEventHandler {
			get { return _ClientEventHandler != null ? _ClientEventHandler : (IIPCClientEventHandler)this; }
			set { _ClientEventHandler = value; }
		}
		public IPCLogger Logger {
			get {
				lock(_Lock) {
					// Built on first use from the type name and pipe name, so Connection must be
					// set before anything logs.
					if(_Logger == null)	_Logger = new IPCLogger("[" + GetType().Name + "] '" + Connection.PipeName + "'");
					return _Logger;
				}
			}
		}



		//	========================================
		//	
		//	Constructor/Destructor
		//	
		//	========================================
		public IPCClient(IPCClientConnection clientConnection) {
			Connection		= clientConnection;
		}










		//	========================================
		//	
		//	IPC features
		//	
		//	========================================
		public void Request(IPCRequest request,
		  IIPCClientEventHandler clientEventHandler = null) {
			// The synchronous path gets a fresh IPCRequestState with no state-change callback.
			Connection.Request(request, clientEventHandler != null ? clientEventHandler : ClientEventHandler, new IPCRequestState(request));
		}
		public void AsyncRequest(IPCRequest request,
		  System.Action<IPCRequestState> stateChangehandler) {
			// Passes the ClientEventHandler property, which falls back to this when not set.
			AsyncRequest(request, ClientEventHandler, stateChangehandler);
		}
		public void AsyncRequest(IPCRequest request,
		  IIPCClientEventHandler clientEventHandler,
		  System.Action<IPCRequestState> stateChangehandler = null) {
			// Each call gets its own new thread and its own connection clone, so concurrent
			// requests never share Connection; the thread is a foreground thread, so it can keep
			// the process alive until the request finishes.
			System.Threading.Thread t = new System.Threading.Thread(()=>{
				IPCRequestState		requestState		= new IPCRequestState(request);
				IPCClientConnection	clientConnection	= Connection.CloneClientConnection();

				requestState.OnStateChanged	= stateChangehandler;

				clientConnection.Request(request,
				  clientEventHandler != null ? clientEventHandler : ClientEventHandler,
				  requestState
				);
			});

			t.Start();
		}






		//	========================================
		//	
		//	IPCClient virtual event callbacks
		//	
		//	========================================
		public virtual void OnIPCClientError(IPCRequest request, IPCError error) {
			Logger.Error(
			  "   This method needs to be overridden\n" +
			  "OR you can set the IIPCClientEventHandler property of: " + this + "\n" +
			  "OR you must provide an IIPCClientEventHandler object to Request/AsyncRequest..."
			);
		}
		public virtual void OnIPCResponse(IPCRequest request, IPCResponse response) {
			Logger.Error(
			  "   This method needs to be overridden\n" +
			  "OR you can set the IIPCClientEventHandler property of: " + this + "\n" +
			  "OR you must provide an IIPCClientEventHandler object to Request/AsyncRequest..."
			);
		}
		/// <summary>
		/// The base version returns null, so no progress delegate is supplied for the upload.
		/// </summary>
		public virtual IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response) {
			Logger.Error(
			  "   This method needs to be overridden\n" +
			  "OR you can set the IIPCClientEventHandler property of: " + this + "\n" +
			  "OR you must provide an IIPCClientEventHandler object to Request/AsyncRequest..."
			);

			return null;
		}
		public virtual IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response) {
			Logger.Error(
			  "   This method needs to be overridden\n" +
			  "OR you can set the IIPCClientEventHandler property of: " + this + "\n" +
			  "OR you must provide an IIPCClientEventHandler object to Request/AsyncRequest..."
			);

			return null;
		}








		//	========================================
		//	
		//	toString
		//	
		//	========================================
		public override string ToString() {
			// The same text the logger uses as its prefix.
			return "[" + GetType().Name + "] '" + Connection.PipeName + "'";
		}
	}
}
