/*
 * Builds IPC response packets through static factories: ACK and NAK responses, optionally carrying
 * an object or a stream, and ERR responses carrying an IPCError. Factories that can fail return
 * null and report the reason through the ref error argument, chaining any error produced while
 * attaching the payload.
 */
using System;

namespace NORSANEX.IPC {
	[Serializable]
	public class IPCResponse : IPCPacket {
		public IPCResponseStatus Status { get; protected set; }
		public IPCError Error { get; protected set; }

		protected IPCResponse(IPCResponseStatus status) {
			Status = status;
		}

		/// <summary>
		/// Shared by the object-carrying ACK and NAK factories, which both pass allowNullData as
		/// false, so null data yields an IPCResponseErrorIncomplete error and a null response. An
		/// IPCError passed as data overrides the requested status: AckResponse(someError, ref e)
		/// returns an ERR response, not an ACK.
		/// </summary>
		private static IPCResponse _CreateDataResponse(IPCResponseStatus status, object data, bool allowNullData, ref IPCError error) {
			// Create response
			IPCResponse response = new IPCResponse(status);

			// Check if null data (unwise)
			if (data == null) {
				if (allowNullData) {
					return response;
				} else {
					error = new IPCError(IPCErrorCode.IPCResponseErrorIncomplete, "Null data is not allowed for " + status + " POST response");
					return null;
				}
			}

            // special case, our Data is an IPCError
            if (data is IPCError)
                return IPCResponse.ErrorResponse((IPCError)data);

			// Set the data
			if (!response.SetData(data, ref error)) {
				// The error filled in by SetData becomes the previous error of this wrapper, which
				// keeps the cause in the chain.
				error = new IPCError(IPCErrorCode.IPCResponseErrorIncomplete, "Could not create " + status + " POST response", error);
				return null;
			}

			// Return created response
			return response;
		}

		#region Ack response

		public static IPCResponse AckResponse() {
			return new IPCResponse(IPCResponseStatus.ACK);
		}

		public static IPCResponse AckResponse(object data, ref IPCError error) {
			return _CreateDataResponse(IPCResponseStatus.ACK, data, false, ref error);
		}

		/// <summary>
		/// The stream goes straight to SetDataStream; a failure there becomes the previous error of
		/// a new IPCResponseErrorIncomplete error, and null is returned.
		/// </summary>
		public static IPCResponse AckResponse(IPCStream dataStream, ref IPCError error) {
			// Create Ack
			IPCResponse response = new IPCResponse(IPCResponseStatus.ACK);

			// Set stream
			if (!response.SetDataStream(dataStream, ref error)) {
				error = new IPCError(IPCErrorCode.IPCResponseErrorIncomplete, "Could not create ACK POST response", error);
				return null;
			}

			// Return created response
			return response;
		}

		#endregion

		#region Nak response

		public static IPCResponse NakResponse() {
			return new IPCResponse(IPCResponseStatus.NAK);
		}

		public static IPCResponse NakResponse(object data, ref IPCError error) {
			return _CreateDataResponse(IPCResponseStatus.NAK, data, false, ref error);
		}

		public static IPCResponse NakResponse(IPCStream dataStream, ref IPCError error) {
			// Create Nak
			IPCResponse response = new IPCResponse(IPCResponseStatus.NAK);

			// Set stream
			if (!response.SetDataStream(dataStream, ref error)) {
				error = new IPCError(IPCErrorCode.IPCResponseErrorIncomplete, "Could not create NAK POST response", error);
                return null;
            }

			// Return created response
			return response;
		}

		#endregion

		#region Error response

		/// <summary>
		/// A null error is replaced by a generic IPCGeneralErrorUnknown error, so a response built
		/// here always carries an Error.
		/// </summary>
		public static IPCResponse ErrorResponse(IPCError error) {
			return new IPCResponse(IPCResponseStatus.ERR) {
				Error = (error == null ? new IPCError(IPCErrorCode.IPCGeneralErrorUnknown, "Unknown error") : error)
			};
		}

		public static IPCResponse ErrorResponse(IPCErrorCode code, string message) {
			return ErrorResponse(new IPCError(code, message));
		}

		public static IPCResponse ErrorResponse(IPCErrorCode code, string message, IPCError previousError) {
			return ErrorResponse(new IPCError(code, message, previousError));
		}

		#endregion

		public override string ToString() {
			return base.ToString() + " " + Status;
		}
	}
}
