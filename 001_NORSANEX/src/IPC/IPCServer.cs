using System;

namespace NORSANEX.IPC {

	/// <summary>
	/// With only a pipe name, the server is its own event handler. The four On... methods then must
	/// be overridden, because the base versions throw NotImplementedException.
	/// </summary>
	public class IPCServer : IIPCServerEventHandler {
		// Logging
		private object _Lock = new object();
		private IPCLogger _Logger;

		// Connection
		public IPCServerConnection Connection { get; protected set; }

        private bool _ConnectionUsesServerLogger = false;

		public IPCLogger Logger {
			get {
				lock (_Lock) {
					if (_Logger == null)
						_Logger = new IPCLogger("[" + GetType().Name + "] '" + Connection.PipeName + "'");
					return _Logger;
				}
			}
		}

		public bool ConnectionUsesServerLogger {
			get { return _ConnectionUsesServerLogger; }
			set {
				// The idea is the following: if the connection logger is also the server logger
				// then you'll suddenly ( after already having set built Log streams on essential
				// object ) have an inconsistent behaviour

				// So this switch makes it so that the two can be switched
				Connection.Logger = (value ? Logger : null);
				_ConnectionUsesServerLogger = value;
			}
		}

		public IPCServer(string pipeName) {
			Connection = IPCServerConnection.CreateServerConnection(pipeName, this);
		}

        public IPCServer(string pipeName, IIPCServerEventHandler serverEventHandler) {
			Connection = IPCServerConnection.CreateServerConnection(pipeName, serverEventHandler);
        }

        public IPCServer(IPCServerConnection serverConnection) {
            Connection = serverConnection;
        }

		// Server Management
		public void Start() {
			Connection.Start();
		}

		public void Stop() {
			Connection.Stop();
		}

		// Server processing
        // NOTE: Could've done interface, but we're giving you the resposnibility of implementing..

        public virtual void OnIPCServerError(IPCError error) {
            throw new NotImplementedException();
        }

        public virtual IPCResponse OnIPCRequest(IPCRequest request) {
            throw new NotImplementedException();
        }

        public virtual IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response) {
            throw new NotImplementedException();
        }

        public virtual IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response) {
            throw new NotImplementedException();
        }
	}
}
