using System;
using System.IO.Pipes;
using System.Threading;

namespace NORSANEX.IPC
{
	public class IPCServerWorker
	{
		public bool 							IsRunning { get { lock(_Lock) return _IsRunning; } private set { lock (_Lock) _IsRunning = value; } }
		public bool								StopRequested { get { lock (_Lock) return _StopRequested; } private set { lock (_Lock) _StopRequested = value; } }
		public bool 							IsClientConnected { get { lock (_Lock) return _IsClientConnected; } private set { lock (_Lock) _IsClientConnected = value; } }
		public IIPCServerEventHandler			ServerProtocolHandler { get { lock (_Lock) return _ServerProtocolHandler; } set { lock (_Lock) _ServerProtocolHandler = value; } }
		public Action<IPCError>					TryOnIPCServerError { get { lock (_Lock) return _TryOnIPCServerError; } set { lock (_Lock) _TryOnIPCServerError = value; } }
		public Action<IPCServerWorker, TerminaisonStatus>	WorkerTerminaisonListener { get { lock (_Lock) return _WorkerTerminaisonListener; } set { lock (_Lock) _WorkerTerminaisonListener = value; } }
		
		private Object							_Lock = new Object();
		private int 							_WorkerIndex;
		private NamedPipeServerStream			_ServerPipe;
		private IPCSocket						_ServerSocket;
		private IPCLogger						_Logger;
		private Thread							_Thread;
		private bool							_IsRunning;
		private bool							_StopRequested;
		private bool							_IsClientConnected;
		private IIPCServerEventHandler			_ServerProtocolHandler;
		private Action<IPCError>				_TryOnIPCServerError;
		private Action<IPCServerWorker, TerminaisonStatus>	_WorkerTerminaisonListener;

		public enum TerminaisonStatus: int
		{
			StartError,
			NormalStop,
			AbnormalHangUp,
		}

		public IPCServerWorker(int workerIndex, NamedPipeServerStream serverPipe, IPCLogger logger)
		{
			_WorkerIndex	= workerIndex;
			_ServerPipe		= serverPipe;
			_Logger			= logger;
		}

		public void Start()
		{
			lock (_Lock)
			{
				if (IsRunning == false)
				{
					if (_Thread == null)
					{
						_Thread		= new Thread(_WorkerThreadedMethod);
						_Logger.Log($"Starting {this}");
					}
					else
					{
						_Thread	= new Thread(_WorkerThreadedMethod);
						_Logger.Log($"Restarting {this}");
					}

					_Thread.Name	= ToString();
					// A worker left waiting for a client (Mono does not wake it when Stop closes
					// its pipe) must not keep the process from exiting.
					_Thread.IsBackground	= true;
					_Thread.Start();
				}
				else
				{
					_Logger.Warning($"{this}\nIs already running...");
				}
			}
		}

		public void Stop()
		{
			lock (_Lock)
			{
				if (IsRunning == true)
				{
					// graceful stop when a client is connected
					if (IsClientConnected == true)
					{
						IsRunning	= false;
						_Logger.Log($"{this}\nGraceful terminaison...");
					}
					// nope, just shut down the pipe
					else
					{
						StopRequested		= true;
						_ServerPipe.Close();
						_Logger.Log($"{this}\nAborted...");
					}
				}
				else
				{
					_Logger.Warning($"{this}\nIs not running...");
				}
			}
		}
		
		private void _WorkerThreadedMethod()
		{
			TerminaisonStatus	terminaisonStatus	= TerminaisonStatus.NormalStop;
			IPCRequest			request;
			IPCError			error				= null;
			
			IsRunning		= true;
			IsClientConnected	= false;
			
#region Create server pipe and initialize server socket
			_ServerSocket	= IPCSocket.CreateIPCSockect(_ServerPipe, ref error);
#endregion
			
			//----------------------------------------------------------- main loop
			try
			{
				if (_ServerSocket == null)
				{
					terminaisonStatus	= TerminaisonStatus.StartError;
					_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerConnectionErrorInternal, "Could not create the server socket", error);
				}
				else
				{
					while (IsRunning)
					{
						_Logger.Log($"{this}\nWaits for a client...");
						_ServerPipe.WaitForConnection();
						_Logger.Log($"{this}\nClient connected...");
						IsClientConnected	= true;

						if ((request = _TryReadRequest()) != null)
						{
							_HandleClientRequest(request);
						}

						_DisconnectClient();
					}
				}
			}
			catch (Exception e)
			{
				// graceful termination
				if (e is System.IO.IOException && StopRequested == true)
				{
					terminaisonStatus	= TerminaisonStatus.NormalStop;
				}
				// abnormal termination
				else
				{
					_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerConnectionErrorInternal, $"{this}\n{e.GetType().Name} occured (in _WorkerThreadedMethod)\nMessage: {e.Message}\nEnd of worker thread...");
					terminaisonStatus	= TerminaisonStatus.AbnormalHangUp;
				}
			}
			//--------------------------------------------------------------------
			finally
			{
				if (_ServerPipe.IsConnected)
				{
					_ServerPipe.Disconnect();
				}
				
				_ServerSocket		= null;

				IsClientConnected	= false;
				IsRunning		= false;
				StopRequested		= false;

				// this is required to give time to the disconnecting client to be closed gracefully before starting a new worker
				if (WorkerTerminaisonListener != null)
				{
					Thread		t;
					ThreadStart	s	= null;
					s	+= () => { Thread.Sleep(50); WorkerTerminaisonListener(this, terminaisonStatus); };
					t	= new Thread(s);
					t.Start();
				}
			}
		}

#region IPC server socket operations
		/// <summary>
		/// This method is called by _WorkerThreadedMethod when a packet is received by the server worker.
		/// It starts the IPC protocol: 
		///		- Calls OnIPCRequest of the IIPCServerEventHandler interface,
		///		- sends back the error/response packet to the client
		///		- starts the file download/upload (optional) with the News
		///		   API methods OnIPCStreamDownloadStart and OnIPCStreamUploadStart
		/// </summary>
		/// <param name="request"></param>
		private void _HandleClientRequest(IPCRequest request)
		{
			IPCResponse	response;
			IPCError	error	= null;

			// Starts the IPC by calling IIPCServerEventHandler interface.
			response	= _TryOnIPCRequest(request);

			// Send the Response
			_TrySendResponse(response);

			// response is an error
			if (response.Status == IPCResponseStatus.ERR)
			{ 
				// nothing more to do
				return;
			}

			// received stream:
			//		- request is a download
			//		- responsed is a 200 OK
			//		- the request data stream is not null
			if (request.ContentType == IPCPacketContentType.Stream)
			{
				if (_TryStartDownload(request, response, ref error) == false)
				{
					_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerConnectionErrorCommunication, "Download error", error);
				}
			}

			// response stream:
			//		- response is a 200 OK
			//		- the response packet contains a data stream
			if (response.ContentType == IPCPacketContentType.Stream)
			{
				if (_TryStartUpload(request, response, ref error) == false)
				{
					_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerConnectionErrorCommunication, "Upload error", error);
				}
			}
		}

		private void _DisconnectClient()
		{
			if (_ServerPipe.IsConnected)
			{
				_ServerPipe.Disconnect();
			}
			IsClientConnected = false;
		}

		/// <summary>
		/// Forwards to the client the internal server error message.
		/// Cleans and closes the communication with the current client if one is connected.
		/// Reports the user public error (TryOnIPCServerErrorDelegate), with the given message as the additional message.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="code"></param>
		private void _TryOnIPCServerWorkerError(IPCErrorCode code, string message, IPCError previousError = null)
		{
			// cannot do anything here because the client will never receive a response
			if (code == IPCErrorCode.IPCServerConnectionErrorSendResponse)
			{
				return;
			}

			// Forward an internal error to the client
			if (IsClientConnected)
			{
				_TrySendResponse(IPCResponse.ErrorResponse(IPCErrorCode.IPCServerConnectionErrorInternal, "Internal server error"));
				_DisconnectClient();
			}

			// Report the error to the user outside the IPCServerWorker
			TryOnIPCServerError(new IPCError(IPCErrorCode.IPCServerWorkerError, $"{this} error", new IPCError(code, message, previousError)));
		}
#endregion

#region IPC News API
		/// <summary>
		/// This method is part of the IPC API.
		/// It run the session protocol for the given request, and give the returned response.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		private IPCResponse _TryOnIPCRequest(IPCRequest request)
		{
			IPCResponse	response	= null;
			try
			{
				response	= ServerProtocolHandler.OnIPCRequest(request);
			}
			catch (Exception e)
			{
				_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerProtocolErrorException, $"[{e.GetType().Name}] in OnIPCRequest.\nMessage: {e.Message}");
			}

			return response != null ? response : IPCResponse.ErrorResponse(IPCErrorCode.IPCServerConnectionErrorInternal, "Ineternal server error");
		}

		/// <summary>
		/// This method is part of the IPC API.
		/// It tries to read a request from the pipe.
		/// In case of error, it report it to the client and return null.
		/// </summary>
		/// <returns></returns>
		private IPCRequest _TryReadRequest()
		{
			IPCError	error	= null;
			IPCRequest	request;

			if ((request = _ServerSocket.ReadRequest(ref error)) == null)
			{
				_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerConnectionErrorReadRequest, "Could not read request", error);
			}

			return request;
		}

		/// <summary>
		/// This method is part of the IPC API.
		/// It tries to send a response to the pipe.
		/// In case of error, it report it to the client and return false.
		/// </summary>
		/// <param name="response"></param>
		/// <returns></returns>
		private bool _TrySendResponse(IPCResponse response)
		{
			IPCError error = null;

			if (_ServerSocket.SendResponse(response, ref error) == false)
			{
				_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerConnectionErrorSendResponse, $"Could not send response: {response}", error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// This method is part of the IPC API.
		/// It aquires a next chunk get delegate on the response DataStream.
		/// Initializes a ProgressDelegate by calling OnIPCStreamUploadStart.
		/// start the iteratation calling _UploadDataStream
		/// </summary>
		private bool _TryStartUpload(IPCRequest request, IPCResponse response, ref IPCError error)
		{
			IPCStreamNextChunkGetterDelegate	nextChunkGetter;
			IPCStreamProgressDelegate			chunkUploadDelegate			= null;

			if (response.DataStream == null)
			{
				error	= new IPCError(IPCErrorCode.IPCServerConnectionErrorCommunication, $"Response DataStream is null! Response: {response}");
				return false;
			}

			if ((nextChunkGetter = response.DataStream.AquireNextChunkGetter<IPCServerWorker>(this, ref error)) == null)
			{
				return false;
			}

			try
			{
				chunkUploadDelegate		= ServerProtocolHandler.OnIPCStreamUploadStart(request, response);
			}
			catch (Exception except)
			{
				_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerProtocolErrorException, $"[{except.GetType().Name}] within OnIPCStreamUploadStart.\nMessage: {except.Message}");
				return false;
			}

			if (chunkUploadDelegate == null)
			{
				error		= new IPCError(IPCErrorCode.IPCServerProtocolError, $"OnIPCStreamUploadStart cannot return null.\nRequest : {request}\nResponse: {response}");
				return false;
			}

			return _TryUploadDataStream(response, nextChunkGetter, chunkUploadDelegate, ref error);
		}

		/// <summary>
		/// This method is called by the method _TryStartUpload.
		/// Iterates on the response data stream, and, for each chunk, send it to the pipe, and give it to the progress delegate.
		/// </summary>
		/// <param name="response"></param>
		/// <param name="nextChunkGetterDelegate"></param>
		/// <param name="progressDelegate"></param>
		private bool _TryUploadDataStream(IPCResponse response, IPCStreamNextChunkGetterDelegate nextChunkGetterDelegate, IPCStreamProgressDelegate progressDelegate, ref IPCError error)
		{
			while (response.DataStream.IsAtEnd == false)
			{
				IPCStreamChunk		chunk;
				if ((chunk = nextChunkGetterDelegate(ref error)) != null)
				{
					try
					{
						if (_ServerSocket.SendStreamChunk(chunk, ref error) == false)
						{
							return false;
						}

						IPCStreamStatus	progressStatus;
						try
						{
							if ((progressStatus = response.DataStream.Status = progressDelegate(response.DataStream, chunk)) != IPCStreamStatus.Continue)
							{
								error	= new IPCError(IPCErrorCode.IPCGeneralErrorNotImplemented, $"IPCStreamStatus: {progressStatus} is not implemented for now...");
							}
						}
						catch (Exception e)
						{
							error	= new IPCError(IPCErrorCode.IPCClientProtocolErrorException, $"[{e.GetType().Name}] in the progress delegate for response: {response}\nMessage: {e.Message}");
							return false;
						}
					}
					catch (Exception e)
					{
						error	= new IPCError(IPCErrorCode.IPCClientConnectionErrorCommunication, $"[{e.GetType().Name}] while sending the data for the response: {response}\nMessage: {e.Message}");
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// This method is part of the IPC API.
		/// It open an uploading stream on the pipe.
		/// Initializes a ProgressDelegate by calling OnIPCStreamDownloadStart.
		/// start the iteratation calling _DownloadDataStream
		/// </summary>
		private bool _TryStartDownload(IPCRequest request, IPCResponse response, ref IPCError error)
		{
			IPCStream							downStream;
			IPCStreamNextChunkGetterDelegate	nextChunkGetter;
			IPCStreamProgressDelegate			chunkDownloadDelegate	= null;

			// response is not a 200 OK (or null), we do not expect a data stream for now
			if (response.Status != IPCResponseStatus.ACK)
			{
				return true;
			}

			// hmmm, weird...
			if (request.DataStream == null)
			{
				error	= new IPCError(IPCErrorCode.IPCServerConnectionErrorCommunication, $"Request DataStream is null! Request: {request}");
				return false;
			}

			// create ipc stream
			if ((downStream = IPCStream.CreateDownStream(request.DataStream.ContentType, request.DataStream.ContentLength, _ServerSocket, ref error)) == null)
			{
				return false;
			}

			// acquire the expected data stream
			if ((nextChunkGetter = downStream.AquireNextChunkGetter<IPCServerWorker>(this, ref error)) == null)
			{
				return false;
			}
						
			try
			{
				chunkDownloadDelegate	= ServerProtocolHandler.OnIPCStreamDownloadStart(request, response);
			}
			catch (Exception except)
			{
				_TryOnIPCServerWorkerError(IPCErrorCode.IPCServerProtocolErrorException, $"[{except.GetType().Name}] within OnIPCStreamDownloadStart.\nMessage: {except.Message}");
			}

			if (chunkDownloadDelegate == null)
			{
				error		= new IPCError(IPCErrorCode.IPCServerProtocolError, $"OnIPCStreamDownloadStart cannot return null.\nRequest : {request}\nResponse: {response}");
				return false;
			}

			return _TryDownloadDataStream(request, downStream, nextChunkGetter, chunkDownloadDelegate, ref error);
		}

		private bool _TryDownloadDataStream(IPCRequest request, IPCStream downStream, IPCStreamNextChunkGetterDelegate nextChunkGetterDelegate, IPCStreamProgressDelegate progressDelegate, ref IPCError error)
		{
			while (downStream.IsAtEnd == false)
			{
				IPCStreamChunk chunk;
				if ((chunk = nextChunkGetterDelegate(ref error)) == null)
				{
					//error contains the initial error (probably already set inside the above nextChunkGetterDelegate(ref error))
					return false;
				}

				try
				{
					IPCStreamStatus		progressStatus;
					if ((progressStatus = downStream.Status = progressDelegate(downStream, chunk)) != IPCStreamStatus.Continue)
					{
						error	= new IPCError(IPCErrorCode.IPCGeneralErrorNotImplemented, $"IPCStreamStatus: {progressStatus} is not implemented for now...");
					}
				}
				catch (Exception e)
				{
					error	= new IPCError(IPCErrorCode.IPCClientProtocolErrorException, $"[{e.GetType().Name}] in the progress delegate for request: {request}\nMessage: {e.Message}");
					return false;
				}
			}

			return true;
		}
#endregion

		public override string ToString()
		{
			return $"[{GetType().Name} #{_WorkerIndex}] {((_Thread != null) ? $"(Thread #{_Thread.ManagedThreadId})" : "(not running)")}";
		}
	}
}
