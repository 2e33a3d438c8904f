/*
 * Sample client that connects under the name "NameOfTheServerPipe" and logs each error and
 * response the base IPCClient reports. SendExampleOfPredefinedRequest builds a POST request with
 * the query "ExampleOfPredefinedRequest" and hands it to AsyncRequest. Results therefore arrive
 * later through OnIPCResponse or OnIPCClientError, not as a return value. Both stream callbacks
 * let every chunk through.
 */
using System;
using NORSANEX.IPC;

namespace SomeNamespaceIntoWhichOneWantsToPutTheClientIn
{
    public class ClassNameOfTheIPCClient : IPCClient
    {
        static IPCStreamProgressDelegate _downloadHandler;
        static IPCStreamProgressDelegate _uploadHandler;

        public ClassNameOfTheIPCClient()
            : base(IPCClientConnection.CreateClientConnection("NameOfTheServerPipe"))
        {
        }

        public override void OnIPCClientError(IPCRequest request, IPCError error)
        {
            // The request may be null here, so it is printed as "(null)" instead of being
            // dereferenced.
            Logger.Log($"Request: {(request == null ? "(null)" : request.ToString())}\nError: {error}");
        }

        public override void OnIPCResponse(IPCRequest request, IPCResponse response)
        {
            if (response.Status == IPCResponseStatus.ERR)
            {
                Logger.Log($"{response}\n{response.Header}\nError: {response.Error}");
            }
            else
            {
                // The payload is appended between > and < only for Data content; other content
                // types log just the response and its header.
                Logger.Log($"{response}\n{response.Header}{(response.ContentType == IPCPacketContentType.Data ? $"\nData\n>{response.Data}<" : "")}");
            }
        }

        public override IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response)
        {
            // Returning Continue for every chunk keeps the transfer running without tracking its
            // progress.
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

        // For simplicity this is method is aware of the structure of a request...
        //
        public void SendExampleOfPredefinedRequest(string greatings, Action<IPCRequestState> stateChangehandler = null)
        {
            IPCRequest request;
            IPCError error = null;

            request = IPCRequest.CreatePostRequest("ExampleOfPredefinedRequest", greatings, ref error);

            AsyncRequest(request, stateChangehandler);
        }
    }
}
