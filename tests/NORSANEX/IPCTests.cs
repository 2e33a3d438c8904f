using System;
using System.Threading;
using NORSANEX.IPC;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class IPCTests
    {
        class EchoServer : IPCServer
        {
            public EchoServer(string pipeName) : base(pipeName) { }

            public override void OnIPCServerError(IPCError error) { }

            public override IPCResponse OnIPCRequest(IPCRequest request)
            {
                IPCError error = null;
                if (request.Type == IPCRequestType.Post && request.Query == "Echo")
                    return IPCResponse.AckResponse("echo: " + request.Data, ref error);
                return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, "Unknown request: " + request);
            }
        }

        class Client : IPCClient
        {
            public IPCResponse Response;
            public IPCError Error;

            public Client(string pipeName) : base(IPCClientConnection.CreateClientConnection(pipeName)) { }

            public override void OnIPCClientError(IPCRequest request, IPCError error) { Error = error; }
            public override void OnIPCResponse(IPCRequest request, IPCResponse response) { Response = response; }
        }

        static Client Send(IPCRequest request)
        {
            string pipeName = "DiskAidTests" + Guid.NewGuid().ToString("N");
            var server = new EchoServer(pipeName);
            server.Start();
            try
            {
                var client = new Client(pipeName);
                client.Request(request);
                return client;
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ServerAnswersAPostedRequest()
        {
            IPCError error = null;
            var client = Send(IPCRequest.CreatePostRequest("Echo", "hello", ref error));

            Assert.Null(client.Error);
            Assert.Equal(IPCResponseStatus.ACK, client.Response.Status);
            Assert.Equal("echo: hello", client.Response.Data);
        }

        [Fact]
        public void UnknownRequestIsAnsweredWithItsErrorCode()
        {
            IPCError error = null;
            var client = Send(IPCRequest.CreateGetRequest("Nothing", ref error));

            Assert.Equal(IPCResponseStatus.ERR, client.Response.Status);
            Assert.Equal(IPCErrorCode.IPCRequestErrorUnknown, client.Response.Error.Code);
        }
    }
}
