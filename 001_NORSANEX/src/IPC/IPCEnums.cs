using System.IO.Pipes;
using System.Security.Principal;

namespace NORSANEX.IPC
{
    /// <summary>
    /// Codes are grouped in families: the high byte (under IPCErrorFamilyMask) names the family and
    /// the low byte the error within it. For example, 0x0503 &amp; 0x0f00 gives 0x0500, the socket
    /// family.
    /// </summary>
    public enum IPCErrorCode
    {
        /// <summary>
        /// Value 0x0: Operation was successfull, no error.
        /// </summary>
        IPCErrorSuccess                             = 0x0000,
        /// <summary>
        /// Value 0xff: Invalid error code, typically used for a new <see cref="IPCError"/> instance that has not been initialized yet.
        /// </summary>
        IPCErrorInvalidCode                         = 0x00ff,

        /// <summary>
        /// Error code family mask.
        /// </summary>
        IPCErrorFamilyMask                          = 0x0f00,

        /// <summary>
        /// Fatal general error family, generic errors that occur at the IPC system level.
        /// </summary>
        IPCGeneralErrorFamily                       = 0x0100,
        /// <summary>
        /// Members of a family start at family | 1, so a value equal to its family base never names
        /// a specific error.
        /// </summary>
        IPCGeneralErrorUnknown                      = 0x0101,
        IPCGeneralErrorNotImplemented               = 0x0102,
        IPCGeneralErrorFileNotFound                 = 0x0103,
        IPCGeneralErrorException                    = 0x0104,

        /// <summary>
        /// Fatal error interacting with IPCPacket objects
        /// </summary>
        IPCPacketErrorFamily                        = 0x0200,
        /// <summary>
        /// Packet errors deal with IPCPacket content, either serializable data or an attached
        /// stream.
        /// </summary>
        IPCPacketErrorDataNotSerializable           = 0x0201,
        IPCPacketErrorStreamIsNull                  = 0x0202,
        IPCPacketErrorUnexpectedDataType            = 0x0203,

        /// <summary>
        /// Fatal IPC error relative to IPCRequest type
        /// </summary>
        IPCRequestErrorFamily                       = 0x0300,
        /// <summary>
        /// Request family: errors on the IPCRequest type, which range from unknown and incomplete
        /// to bad format and invalid.
        /// </summary>
        IPCRequestErrorUnknown                      = 0x0301,
        IPCRequestErrorIncomplete                   = 0x0302,
        IPCRequestErrorBadFormat                    = 0x0303,
        IPCRequestErrorInvalid                      = 0x0304,

        /// <summary>
        /// Fatal IPC error relative to IPCResponse type
        /// </summary>
        IPCResponseErrorFamily                      = 0x0400,
        /// <summary>
        /// This family has only one member; a new response error takes the next value, 0x0402.
        /// </summary>
        IPCResponseErrorIncomplete                  = 0x0401,

        /// <summary>
        /// Fatal IPC error relative to IPCSocket transmission type
        /// </summary>
        IPCSocketErrorFamily                        = 0x0500,
        /// <summary>
        /// Socket family codes cover configuration, pipe connection, serialization and the reading
        /// or writing of stream chunks.
        /// </summary>
        IPCSocketErrorConfiguration                 = 0x0501,
        IPCSocketErrorPipeNotConnected              = 0x0502,
        IPCSocketErrorPacketNotSerializable         = 0x0503,
        IPCSocketErrorSerialization                 = 0x0504,
        IPCSocketErrorCommunication                 = 0x0505,
        IPCSocketErrorStreamNullOwner               = 0x0506,
        IPCSocketErrorStreamAlreadyAquired          = 0x0507,
        IPCSocketErrorStreamChunkRead               = 0x0508,
        IPCSocketErrorStreamChunkWrite              = 0x0509,

        /// <summary>
        /// Fatal IPC error relative to IPCStream errors
        /// </summary>
        IPCStreamErrorFamily                        = 0x0600,
        /// <summary>
        /// Stream family codes come from IPCStream read, configuration and file errors.
        /// </summary>
        IPCStreamErrorConfiguration                 = 0x0601,
        IPCStreamErrorRead                          = 0x0602,
        IPCStreamErrorFileNotFound                  = 0x0603,
        IPCStreamErrorException                     = 0x0604,

        /// <summary>
        /// Fatal IPC error relative to IPCServerConnection
        /// </summary>
        IPCServerConnectionErrorFamily              = 0x0700,
        /// <summary>
        /// Server connection codes cover start, request reading, response sending and refused
        /// operations.
        /// </summary>
        IPCServerConnectionErrorConfiguration       = 0x0701,
        IPCServerConnectionErrorOperationRefused    = 0x0702,
        IPCServerConnectionErrorStart               = 0x0703,
        IPCServerConnectionErrorInternal            = 0x0704,
        IPCServerConnectionErrorReadRequest         = 0x0705,
        IPCServerConnectionErrorSendResponse        = 0x0706,
        IPCServerConnectionErrorCommunication       = 0x0707,


        /// <summary>
        /// Fatal IPC error relative to IPCServerWorker objects
        /// </summary>
        IPCServerWorkerErrorFamily                  = 0x0800,
        /// <summary>
        /// This family has only one member, and it is a generic one.
        /// </summary>
        IPCServerWorkerError                        = 0x0801,

        /// <summary>
        /// Fatal IPC error relative to IPCClientConnectionError class
        /// </summary>
        IPCClientConnectionErrorFamily              = 0x0900,
        /// <summary>
        /// Client connection codes include state conflicts such as already connected or a request
        /// already in progress.
        /// </summary>
        IPCClientConnectionErrorInvalidPipe         = 0x0901,
        IPCClientConnectionErrorConnection          = 0x0902,
        IPCClientConnectionErrorServerUnreachable   = 0x0903,
        IPCClientConnectionErrorServerBusy          = 0x0904,
        IPCClientConnectionErrorAlreadyConnected    = 0x0905,
        IPCClientConnectionErrorNullRequest         = 0x0906,
        IPCClientConnectionErrorRequestInProgress   = 0x0907,
        IPCClientConnectionErrorCommunication       = 0x0908,

        /// <summary>
        /// Fatal IPC error relative elements involved in the overall protocol
        /// </summary>
        IPCServerProtocolErrorFamily                = 0x0a00,
        /// <summary>
        /// The protocol families are split by side, server at 0x0a00 and client at 0x0b00.
        /// </summary>
        IPCServerProtocolError                      = 0x0a01,
        IPCServerProtocolErrorException             = 0x0a02,

        /// <summary>
        /// The mask 0x0f00 can hold families only up to 0x0f00, so at most five more families fit
        /// after this one.
        /// </summary>
        IPCClientProtocolErrorFamily               = 0x0b00,
        IPCClientProtocolError                     = 0x0b01,
        IPCClientProtocolErrorException            = 0x0b02,

    }

    /// <summary>
    /// Defines the type of content an IPCPacket object contains
    /// </summary>
    public enum IPCPacketContentType
    {
        /// <summary>
        /// No Data nor Stream attached
        /// </summary>
        Empty,
        /// <summary>
        /// Data of an arbitrary data structure
        /// </summary>
        Data,
        /// <summary>
        /// Data provided via a known file on the current file system
        /// </summary>
        Stream,
    }

    /// <summary>
    /// States encapsulating the possible states a IPC request cycle could 
    /// have ended up into.
    /// </summary>
    public enum IPCRequestStateStatus
    {
        /// <summary>
        /// Undefined state, Typically assigned at a request instance initialization.
        /// </summary>
        Undefined,
        /// <summary>
        /// Defines that the connection is establishing with the remote server
        /// </summary>
        Connecting,
        /// <summary>
        /// The connection to the remote server failed
        /// </summary>
        ConnectionFailed,
        /// <summary>
        /// The request has been succesfuly send to the service
        /// </summary>
        RequestSent,
        /// <summary>
        /// The request has been accepted and is being processed at the remote server
        /// </summary>
        RequestAccepted,
        /// <summary>
        /// The request has been refused (i.e. because of malformation).
        /// </summary>
        RequestRefused,
        /// <summary>
        /// The request is perorming the necessary negotiation to perform an upload stream.
        /// </summary>
        UplaodInProgress,
        /// <summary>
        /// The request is performing the necessary negotiation to perform a download stream
        /// </summary>
        DownloadInProgress,
        /// <summary>
        /// A fatal protocol error has occured on the client
        /// </summary>
        ClientError,
        /// <summary>
        /// The server successful manage the request and is returning an error
        /// notably because of the request itself.
        /// </summary>
        ErrorResponse
    }

    /// <summary>
    /// Define the different request feasible by the IPC protocol layer.
    /// </summary>
    public enum IPCRequestType
    {
        /// <summary>
        /// Header is pinned to zero; Get and Post follow at 1 and 2.
        /// </summary>
        Header = 0x00,
        Get,
        Post
    }

    /// <summary>
    /// Inform about the status of the response sent back by the server on a specific request.
    /// </summary>
    public enum IPCResponseStatus
    {
        /// <summary>
        /// ACK is zero, so a default-initialized status reads as ACK.
        /// </summary>
        ACK = 0x00,
        NAK,
        ERR
    }

    /// <summary>
    /// Returned by a progress callback to go on with a chunked transfer or abort it.
    /// </summary>
    public enum IPCStreamStatus
    {
        Continue,
        Abort
    }

    /// <summary>
    /// Undefined is the default value, which is the state before a direction is set.
    /// </summary>
    public enum IPCStreamDirection 
    { 
        Undefined,
        UpStream,
        DownStream
    }


}
