/*
 * IPC client for the agent process's service named DiskAidAgentService. Errors and responses are
 * only logged, and stream transfers always continue. SendOperationsWithModifiedState serializes a
 * list of operations into an XML document and posts it asynchronously, reporting request state
 * changes to the caller's handler.
 */
using NORSANEX.IPC;
using NORSANEX;
using NORSANEX.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace DiskAid.Services
{
    public class AgentServiceClient : IPCClient
    {
        public AgentServiceClient()
            : base(IPCClientConnection.CreateClientConnection("DiskAidAgentService"))
        {
        }

        public override void OnIPCClientError(IPCRequest request, IPCError error)
        {
            Logger.Log("Request: " + (request == null ? "(null)" : request.ToString()) + "\nError: " + error);
        }

        public override void OnIPCResponse(IPCRequest request, IPCResponse response)
        {
            // An ERR response logs its error; any other status logs the payload between > and <
            // only when the content type is Data.
            if (response.Status == IPCResponseStatus.ERR)
                Logger.Log(response + "\n" + response.Header + "\n" + "Error: " + response.Error);
            else
                Logger.Log(response + "\n" + response.Header + (response.ContentType == IPCPacketContentType.Data ? "\nData\n>" + response.Data + "<" : ""));
        }

        /// <summary>
        /// Stream progress is ignored: every chunk reports IPCStreamStatus.Continue.
        /// </summary>
        public override IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response)
        {
            return
            delegate(IPCStream dataStream, IPCStreamChunk dataChunk)
            {
                return IPCStreamStatus.Continue;
            };
        }

        public override IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response)
        {
            return
            delegate(IPCStream dataStream, IPCStreamChunk dataChunk)
            {
                return IPCStreamStatus.Continue;
            };
        }

        public void SendOperationsWithModifiedState(List<Operation> operations, Action<IPCRequestState> stateChangehandler)
        {
            IPCError requestError = null;

            // A null or empty list sends nothing, and stateChangehandler is then not passed on, so
            // it gets no callback.
            if (operations == null || operations.Count == 0) return;

            // The serialized document is converted to a string and sent as the body of a POST
            // named OperationsWithModifiedState.
            var request = IPCRequest.CreatePostRequest("OperationsWithModifiedState", Convert.ToString(SerializedXDocument.Create(operations)), ref requestError);
            AsyncRequest(request, stateChangehandler);
        }
    }
}
