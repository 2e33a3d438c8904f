/*
 * IPC client for the service named DiskAidService, with the same error logging, response logging
 * and stream handling as the agent client. Its one request posts a command string under the name
 * DiskAidProcessStart.
 */
using NORSANEX.IPC;
using NORSANEX;
using NORSANEX.Data;

namespace DiskAid.Services
{
    public class DiskAidServiceClient : IPCClient
    {
        public DiskAidServiceClient()
            : base(IPCClientConnection.CreateClientConnection("DiskAidService"))
        {
        }

        public override void OnIPCClientError(IPCRequest request, IPCError error)
        {
            Logger.Log("Request: " + (request == null ? "(null)" : request.ToString()) + "\nError: " + error);
        }

        /// <summary>
        /// An ERR response logs its error; any other status logs the payload between &gt; and &lt;
        /// only when the content type is Data.
        /// </summary>
        public override void OnIPCResponse(IPCRequest request, IPCResponse response)
        {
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
            // Returning Continue for every chunk lets each upload run to the end without progress
            // reporting.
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
        
        /// <summary>
        /// The command is sent unchanged as the POST body through Request, and the method does not
        /// read any result.
        /// </summary>
        public void SendDiskAidProcessStartRequest(string command)
        {
            IPCError requestError = null;

            var request = IPCRequest.CreatePostRequest("DiskAidProcessStart", command, ref requestError);
            Request(request);
        }
    }
}
