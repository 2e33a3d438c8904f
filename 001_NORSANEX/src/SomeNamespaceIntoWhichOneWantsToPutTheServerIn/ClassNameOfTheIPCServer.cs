/*
 * Sample server that listens under the same name the client connects to and answers the requests
 * the base IPCServer passes to OnIPCRequest. Requests are routed by type to one handler per type.
 * Header and Get requests always get an error response. Post succeeds only for the query
 * "ExampleOfPredefinedRequest", which gets an acknowledgement carrying an extra "Time" header. Any
 * other type or query yields IPCRequestErrorUnknown, and both stream callbacks let every chunk
 * through.
 */
using System;
using NORSANEX.IPC;

namespace SomeNamespaceIntoWhichOneWantsToPutTheServerIn
{
    public class ClassNameOfTheIPCServer : IPCServer
    {
        static IPCStreamProgressDelegate _downloadHandler;
        static IPCStreamProgressDelegate _uploadHandler;

        public ClassNameOfTheIPCServer()
            : base("NameOfTheServerPipe")
        {
        }

        public override void OnIPCServerError(IPCError error)
        {
            Logger.Log(error);
        }

        public override IPCResponse OnIPCRequest(IPCRequest request)
        {
            Logger.Log($"OnIPCRequest: '{request}'");
            // Each branch returns, so every request produces exactly one response object, and
            // unrecognised types fall to default instead of throwing.
            switch (request.Type)
            {
                case IPCRequestType.Header: return _OnHeaderRequest(request);
                case IPCRequestType.Get: return _OnGetRequest(request);
                case IPCRequestType.Post: return _OnPostRequest(request);
                default:
                    return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, $"Unknown request type: {request.Type}");
            }
        }

        public override IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response)
        {
            return (IPCStream dataStream, IPCStreamChunk dataChunk) =>
           {
               return IPCStreamStatus.Continue;
           };
        }

        public override IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response)
        {
            return (IPCStream dataStream, IPCStreamChunk dataChunk) =>
            {
                return IPCStreamStatus.Continue;
            };
        }

        #region Request Handling

        private IPCResponse _OnHeaderRequest(IPCRequest request)
        {
            return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, $"Unknown request: {request}");
        }

        private IPCResponse _OnGetRequest(IPCRequest request)
        {
            return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, $"Unknown request: {request}");
        }

        private IPCResponse _OnPostRequest(IPCRequest request)
        {
            // The == comparison is exact and case-sensitive, so the query must match the string
            // the client sends character for character.
            if (request.Query == "ExampleOfPredefinedRequest")
            {
                return _HandleExampleOfPredefinedRequest(request);
            }
            return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, $"Unknown request: {request}");
        }

        private IPCResponse _HandleExampleOfPredefinedRequest(IPCRequest request)
        {
            IPCError error = null;
            IPCResponse response = IPCResponse.AckResponse($"Server did receive the request: {request}", ref error);
            // The extra header entry is set on the response after AckResponse has built it.
            response.Header["Time"] = "Now ;-)...";
            return response;
        }

        #endregion Request Handling
    }
}
