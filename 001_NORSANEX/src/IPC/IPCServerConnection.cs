/*
 * Hosts a named-pipe server as a pool of IPCServerWorker objects, each owning one server instance
 * of the same pipe name. Instances come from CreateServerConnection, which checks its input and
 * enables starting. Pipe security, buffer size and worker count are set before Start, which
 * creates every pipe and gives each worker the event handler, the error callback and a listener
 * that restarts it after an abnormal hang-up. Stop detaches that listener, stops the workers and
 * waits until no client is connected. Errors go to the handler's OnIPCServerError, and exceptions
 * from it are logged.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;

namespace NORSANEX.IPC {
	public class IPCServerConnection {
		// Connection
		private List<IPCServerWorker> _Workers;
		public string PipeName { get; protected set; }

		private bool _CanStart;
		private bool _IsRunning;
		public bool IsRunning {
			get { lock (_Lock) return _IsRunning; }
			private set { lock (_Lock) _IsRunning = value; }
		}

		// Pipe configuration
		private PipeSecurity _PipeSecurity;
		public PipeSecurity PipeSecurity {
			get { return _PipeSecurity; }
			set {
				// The configuration setters refuse changes while the server runs and report
				// through the handler instead of throwing, since the pipes already exist with the
				// old values.
				if (_IsRunning) {
					_TryOnIPCServerError(IPCErrorCode.IPCServerConnectionErrorConfiguration, "The pipe security cannot be changed while the server is running...");
					return;
				}

				// Null restores the default rules: BuiltinUsers get read and write access, and the
				// owner of the current Windows identity gets full control.
				if (value == null) {
					_PipeSecurity = new PipeSecurity();
					_PipeSecurity.AddAccessRule(new PipeAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), PipeAccessRights.ReadWrite, AccessControlType.Allow));
					_PipeSecurity.AddAccessRule(new PipeAccessRule(WindowsIdentity.GetCurrent().Owner, PipeAccessRights.FullControl, AccessControlType.Allow));
				} else {
					_PipeSecurity = value;
				}
			}
		}

		private int _PipeBufferSize = 4096;
		public int PipeBufferSize {
			get { return _PipeBufferSize; }
			set {
				if (_IsRunning) {
					_TryOnIPCServerError(IPCErrorCode.IPCServerConnectionErrorConfiguration, "The pipe buffuer size cannot be changed while the server is running...");
					return;
				}

				// Values under 512 are logged and ignored, so the previous size (4096 by default)
				// stays in effect.
				if (value < 512) {
					Logger.Error("The pipe buffuer size cannot smaller than 512 bytes.\nBuffer size has been let to: " + PipeBufferSize + " bytes.");
					return;
				}

				_PipeBufferSize = value;
			}
		}

		private int _NumberOfWorkers = 3;
		public int NumberOfWorkers {
			get { return _NumberOfWorkers; }
			set {
				if (_IsRunning) {
					_TryOnIPCServerError(IPCErrorCode.IPCServerConnectionErrorConfiguration, "The number of workers cannot be changed while the server is running...");
					return;
				}

				// Any value outside 1 to 10, for example 0 or 15, is replaced by 10 and a warning
				// is logged; values inside the range are stored as given.
				if (value < 1 || value > 10 || value == -1) {
					_NumberOfWorkers = 10;
					Logger.Warning("For compatibility with Windows XP and 2000, NumberOfWorkers can only be between 1 and 10 (inclusive).\nIt has been set to: " + _NumberOfWorkers);
                    return;
				} else {
					_NumberOfWorkers = (value > 0 ? value : 1);
				}
			}
		}

		// Logging
		private object _Lock = new object();
		private IPCLogger _Logger;

		public IPCLogger Logger {
			get {
				lock (_Lock) {
					if (_Logger == null)
						_Logger = new IPCLogger("[" + GetType().Name + "] '" + PipeName + "'");
					return _Logger;
				}
			}
			set {
				lock (_Lock)
					_Logger = value;
			}
		}

		// Processing
		public IIPCServerEventHandler _ServerEventHandler;
		public IIPCServerEventHandler ServerEventHandler {
			get { lock (_Lock) return _ServerEventHandler; }
			protected set { lock (_Lock) _ServerEventHandler = value; }
		}

		// Construction
		private IPCServerConnection(string pipeName) {
            // Store info
            PipeName = pipeName;

			// Create the pipe security (Windows only: other systems have no pipe ACL)
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
			// These are the same default rules as a null PipeSecurity assignment; on other
			// platforms _PipeSecurity stays null and is passed as such to each pipe.
			_PipeSecurity = new PipeSecurity();
			_PipeSecurity.AddAccessRule(new PipeAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), PipeAccessRights.ReadWrite, AccessControlType.Allow));
			_PipeSecurity.AddAccessRule(new PipeAccessRule(WindowsIdentity.GetCurrent().Owner, PipeAccessRights.FullControl, AccessControlType.Allow));
			}
			// PipeName is assigned first because this first Logger access builds the logger label
			// from it.
			Logger.Log("IPCServiceServer Instance '" + pipeName + "' created and ready to start.");
		}
        public static IPCServerConnection CreateServerConnection(string pipeName, IIPCServerEventHandler serverEventHandler) {
            // The name must be non-empty, must not be 'anonymous' and must not contain ':';
            // breaking any of these throws ArgumentException before an object is created.
            if (String.IsNullOrEmpty(pipeName) || pipeName == "anonymous" || pipeName.Contains(":")) {
                throw new ArgumentException("pipeName cannot be null, nor empty.\n" +
                                            "It cannot be 'anonymous' and cannot contain ':'\n" +
                                            "pipeName: '" + (pipeName == null ? "(null)" : pipeName) + "'");
            }

            if (serverEventHandler == null) {
                throw new ArgumentException("serverEventHandler cannot be null...");
            }

            // The private constructor leaves _CanStart false, so only instances built here can be
            // started.
            return new IPCServerConnection(pipeName) {
                ServerEventHandler = serverEventHandler,
                _CanStart = true
            };
        }

		public int NumberOfClientsConnected {
			get {
                int numberOfClientsConnected = 0;
				// _Workers is null before the first Start and after Stop, which gives 0.
				if (_Workers != null) {
					foreach (IPCServerWorker worker in _Workers) {
						numberOfClientsConnected += (worker.IsClientConnected ? 1 : 0);
					}
				}
                return numberOfClientsConnected;
			}
		}

		// Methods
		public void Start() {
			// _Lock is taken again inside IsRunning and Logger; Monitor locks are reentrant, so
			// this thread does not block on itself.
			lock (_Lock) {
				// Check if we can start
				if (!_CanStart) {
					Logger.Error("Server cannot be started...");
					return;
				}

				// Already running?
				if (IsRunning) {
					_TryOnIPCServerError(IPCErrorCode.IPCServerConnectionErrorOperationRefused, "The server is already running");
					return;
				}

				// Prepare our pipe workers
				NamedPipeServerStream[] pipes = new NamedPipeServerStream[NumberOfWorkers];
				List<IPCServerWorker> workers = new List<IPCServerWorker>();
				for (int i = 0; i < _NumberOfWorkers; i++) {
					// Create worker
					try {
						// Every pipe is created with NumberOfWorkers as its maximum instance
						// count, which lets all workers hold server instances under the same name.
						pipes[i] = _CreateServerStreamPipe();
					} catch (Exception ex) {
						_TryOnIPCServerError(IPCErrorCode.IPCServerConnectionErrorStart, "Could not create the server pipe '" + PipeName + "' for worker index #" + i + "\n" +
																				 "The server has not been started...\n" +
																				 ex.GetType().Name + " Message: " + ex.Message);
                        // Pipes already created are closed before returning, and _Workers and
                        // IsRunning are left untouched; with 3 workers and a failure at index 2,
                        // pipes 1 and 0 are closed.
                        for(int j = i-1; j >= 0; j--) {
                            pipes[j].Close();
                        }
						return;
					}

					// Store worker
					IPCServerWorker worker = new IPCServerWorker(i, pipes[i], Logger);
					workers.Add(worker);
				}
				_Workers = workers;

				// Start listeneing and all
				foreach (IPCServerWorker worker in _Workers) {
					worker.ServerProtocolHandler = ServerEventHandler;
					worker.TryOnIPCServerError = _TryOnIPCServerError;
					worker.WorkerTerminaisonListener = _WorkerTerminaisonListener;
					worker.Start();
				}

				// Mark the server as running
				IsRunning = true;
				Logger.Log("Server '" + PipeName + "' started...");
			}
		}

		public void Stop() {
			lock (_Lock) {
				// Check if we need to stop the thread
				if (!IsRunning) {
					_TryOnIPCServerError(IPCErrorCode.IPCServerConnectionErrorOperationRefused, "Cannot stop the server because it is not running");
					return;
				}

				// Stop each of our workers
				foreach (IPCServerWorker worker in _Workers) {
					// The listener is cleared before stopping because IsRunning is still true
					// here, and _WorkerTerminaisonListener would otherwise restart a worker that
					// ended abnormally during shutdown.
					worker.WorkerTerminaisonListener = null;
					worker.Stop();
				}

				// Wait for each worker to be terminated
				bool worked;
				// Polls every 10 ms until no worker reports a connected client, holding _Lock the
				// whole time, so Stop returns only once every client has disconnected.
				do {
					worked = true;
					foreach (IPCServerWorker worker in _Workers) {
						if (worker.IsClientConnected) {
							worked = false;
						}
					}

					// If we're waiting for at least one to exit, then free up some CPU
					if (!worked) {
						System.Threading.Thread.Sleep(10);
					}
				} while (!worked);

				// Destroy our worker system
				_Workers = null;

				// Free up some stuff
				IsRunning = false;
			}
		}

		// Internals
		private NamedPipeServerStream _CreateServerStreamPipe() {
			// Uses byte mode with asynchronous I/O; PipeBufferSize serves as both the input and
			// the output buffer size.
			return new NamedPipeServerStream(PipeName,
											 PipeDirection.InOut,
											 NumberOfWorkers,
											 PipeTransmissionMode.Byte,
											 PipeOptions.Asynchronous,
											 PipeBufferSize,
											 PipeBufferSize,
											 _PipeSecurity);
		}

		// Essentials
		private void _WorkerTerminaisonListener(IPCServerWorker worker, IPCServerWorker.TerminaisonStatus status) {
			// Only abnormal hang-ups while the server runs lead to a restart, which reuses the
			// same worker object.
			if (status == IPCServerWorker.TerminaisonStatus.AbnormalHangUp && IsRunning) {
				Logger.Log("Trying to restart a new thread for worker: " + worker);
				worker.Start();
			}
		}

		private void _TryOnIPCServerError(IPCErrorCode code, string message, IPCError previousError = null) {
			_TryOnIPCServerError(new IPCError(code, message, previousError));
		}

		/// <summary>
		/// Exceptions from the handler are logged together with the error being reported, so they
		/// do not propagate out of Start, Stop or the setters.
		/// </summary>
		private void _TryOnIPCServerError(IPCError error) {
			try {
				ServerEventHandler.OnIPCServerError(error);
			} catch (Exception ex) {
				Logger.Error("[" + ex.GetType().Name + "] in OnIPCServerError.\n" +
							 "Message: " + ex.Message + "\n" +
							 "Occured while " + GetType().Name + "\n" +
							 "tried to notify the following error:\n" + error);
			}
		}
	}
}
