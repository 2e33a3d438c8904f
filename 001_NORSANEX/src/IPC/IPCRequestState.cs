/*
 * Tracks the lifecycle of one IPC request on the client side. Internal SetState methods move
 * State, or the Ended flag, and attach the response or error that caused the change. Each of them
 * then calls the OnStateChanged callback with this object. Callers can poll State, Response, Error
 * and GetStreamProgressInfo, which reads the stream for the current transfer direction. Request is
 * fixed at construction, and everything else changes through the setters.
 */
using System;

namespace NORSANEX.IPC {
	public class IPCRequestState {
		// Logging
		private object _Lock = new object();
		private IPCLogger _Logger;

		private IPCRequestStateStatus _State;
		public IPCRequestStateStatus State {
			get { return _State; }
			internal set { _State = value; }
		}

		private IPCRequest _Request;
		public IPCRequest Request {
			get { return _Request; }
			internal set { _Request = value; }
		}

		private IPCResponse _Response;
		public IPCResponse Response {
			get { return _Response; }
			internal set { _Response = value; }
		}

		private IPCError _Error;
		public IPCError Error {
			get { return _Error; }
			internal set { _Error = value; }
		}

		private bool _Ended;
		public bool Ended {
			get { return _Ended; }
			internal set { _Ended = value; }
		}

		internal Action<IPCRequestState> OnStateChanged { get; set; }

		/// <summary>
		/// The logger is created on first read and then kept, so its label is ToString() at that
		/// moment, including the State current then; later transitions do not rename it.
		/// </summary>
		public IPCLogger Logger {
			get {
				lock (_Lock) {
					if (_Logger == null)
						_Logger = new IPCLogger(ToString());
					return _Logger;
				}
			}
		}

		#region Constructor

		internal IPCRequestState(IPCRequest request) {
			Request = request;
		}

		#endregion

		#region Streaming

		/// <summary>
		/// Picks the stream from the transfer direction in State: the request's stream while
		/// uploading and the response's while downloading. Any other state, such as Connecting or
		/// RequestAccepted, reports 0 for both values without reading a stream.
		/// </summary>
		public void GetStreamProgressInfo(out long contentLength, out long position) {
			// Try and find the data stream
			IPCStream dataStream = null;
			if (State == IPCRequestStateStatus.UplaodInProgress) {
				dataStream = Request.DataStream;
			} else if (State == IPCRequestStateStatus.DownloadInProgress) {
				dataStream = Response.DataStream;
			} else {
				contentLength = 0;
				position = 0;
				return;
			}

			// Now that we've found it, give out the information
			contentLength = dataStream.ContentLength;
			position = dataStream.Position;
		}

		#endregion

		#region State modification ( should only be done by IPCClient )

		/// <summary>
		/// Exceptions thrown by the handler are caught and logged, so a failing subscriber cannot
		/// abort the client code that called a SetState method; the new state is already stored
		/// either way.
		/// </summary>
		void _NotifyStatusChanged() {
			if (OnStateChanged != null) {
				try {
					OnStateChanged.Invoke(this);
				} catch (Exception ex) {
					Logger.Error("[" + ex.GetType().Name + "] occured within the 'OnStateChanged' delegate handler\n" +
								 "for request: " + Request + "\n" +
								 "Message: " + ex.Message);
				}
			}
		}

		internal void SetStateConnecting() {
			State = IPCRequestStateStatus.Connecting;
			_NotifyStatusChanged();
		}

		internal void SetStateConnectionFailed() {
			State = IPCRequestStateStatus.ConnectionFailed;
			_NotifyStatusChanged();
		}

		internal void SetStateRequestSent() {
			State = IPCRequestStateStatus.RequestSent;
			_NotifyStatusChanged();
		}

		internal void SetStateRequestAccepted(IPCResponse response) {
			State = IPCRequestStateStatus.RequestAccepted;
			Response = response;
			_NotifyStatusChanged();
		}

		internal void SetStateRequestRefused(IPCResponse response) {
			State = IPCRequestStateStatus.RequestRefused;
			Response = response;
			_NotifyStatusChanged();
		}

		internal void SetStateUplaodInProgress() {
			State = IPCRequestStateStatus.UplaodInProgress;
			_NotifyStatusChanged();
		}

		internal void SetStateDownloadInProgress() {
			State = IPCRequestStateStatus.DownloadInProgress;
			_NotifyStatusChanged();
		}

		internal void SetStateClientError(IPCError error) {
			State = IPCRequestStateStatus.ClientError;
			Error = error;
			_NotifyStatusChanged();
		}

		internal void SetStateErrorResponse(IPCError error) {
			State = IPCRequestStateStatus.ErrorResponse;
			Error = error;
			_NotifyStatusChanged();
		}

		/// <summary>
		/// Leaves State untouched, so the handler sees the final status together with Ended set to
		/// true.
		/// </summary>
		internal void SetRequestEnded() {
			Ended = true;
			_NotifyStatusChanged();
		}

		#endregion

		#region Misc.

		public override string ToString() {
			return "[" + GetType().Name + "(" + State + ")] '" + Request + "'";
		}

		#endregion
	}
}
