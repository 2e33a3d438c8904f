/*
 * Each test starts a Listener on the pipe the client under test writes to, makes one client call
 * and stops the listener in a finally block. It then checks either the request the listener
 * recorded or the final state the client reported. Because of the finally, the pipe name is
 * released even when the client throws, so later tests can open it again. SendToAgent turns the
 * agent client's callback into a blocking call that returns only the state that ended the request.
 */
using System.Collections.Generic;
using System.Threading;
using DiskAid.Services;
using NORSANEX;
using NORSANEX.Data;
using NORSANEX.IPC;
using Xunit;

namespace DiskAid.Tests
{
    /// <summary>
    /// The app's IPC clients against a server of the test on their fixed pipes ("DiskAidService":
    /// the running instance; "DiskAidAgentService": the agent). The app's own DiskAidServiceServer
    /// can't load under Mono (it holds the WPF operation list).
    /// </summary>
    public class ServiceClientTests
    {
        /// <summary>
        /// Keeps the last request it handled in Received and answers every request with Answer. The
        /// constructor calls Start, so the pipe is served before the test's client connects.
        /// Received stays null if no request is ever handed to OnIPCRequest.
        /// </summary>
        class Listener : IPCServer
        {
            public IPCRequest Received;
            /// <summary>
            /// An object initializer sets Answer after the constructor has already called Start,
            /// but before the test sends anything, so the replaced answer is the one returned.
            /// </summary>
            public IPCResponse Answer = IPCResponse.AckResponse();
            public Listener(string pipeName) : base(pipeName) { Start(); }
            public override void OnIPCServerError(IPCError error) { }
            public override IPCResponse OnIPCRequest(IPCRequest request) { Received = request; return Answer; }
        }

        /// <summary>
        /// The client may report the state several times through the callback, and only the report
        /// with Ended set is kept. ended is assigned before the event is set, so the thread
        /// released by WaitOne reads the final state. If no ending arrives within 10 seconds the
        /// assertion fails rather than hanging the test.
        /// </summary>
        static IPCRequestState SendToAgent(params Operation[] operations)
        {
            IPCRequestState ended = null;
            var done = new ManualResetEvent(false);
            new AgentServiceClient().SendOperationsWithModifiedState(new List<Operation>(operations), state =>
            {
                if (state.Ended) { ended = state; done.Set(); }
            });
            Assert.True(done.WaitOne(10000));
            return ended;
        }

        [Fact]
        public void SecondInstanceAsksTheRunningOneToActivate()
        {
            var running = new Listener("DiskAidService");
            try { new DiskAidServiceClient().SendDiskAidProcessStartRequest("Activate"); }
            finally { running.Stop(); }

            // The activation request is expected to be a Post whose query names the request and
            // whose data is the argument passed to the client.
            Assert.Equal(IPCRequestType.Post, running.Received.Type);
            Assert.Equal("DiskAidProcessStart", running.Received.Query);
            Assert.Equal("Activate", running.Received.Data);
        }

        [Fact]
        public void ModifiedOperationsReachTheAgent()
        {
            var agent = new Listener("DiskAidAgentService");
            IPCRequestState state;
            try { state = SendToAgent(new Operation { UUID = "op-1", Title = "Copy" }); }
            finally { agent.Stop(); }

            Assert.Equal(IPCRequestStateStatus.RequestAccepted, state.State);
            Assert.Equal("OperationsWithModifiedState", agent.Received.Query);
            // The operations reach the agent as a serialized XML string, so the test reads them
            // back into a list to check that the fields survive the trip.
            var sent = SerializedXDocument.CreateFromString((string)agent.Received.Data).Deserialize<List<Operation>>();
            Assert.Equal("Copy", Assert.Single(sent).Title);
            Assert.Equal("op-1", sent[0].UUID);
        }

        /// <summary>
        /// A message whose data is of a type other than the IPC packets carry is not read.
        /// </summary>
        [Fact]
        public void RequestCarryingAnotherTypeIsNotRead()
        {
            var running = new Listener("DiskAidService");
            IPCError error = null;
            // The data here is a System.Version and not the kind of value the packets carry; the
            // error passed by ref is not inspected, only whether the listener saw a request.
            try { new DiskAidServiceClient().Request(IPCRequest.CreatePostRequest("DiskAidProcessStart", new System.Version(1, 0), ref error)); }
            finally { running.Stop(); }

            Assert.Null(running.Received);
        }

        /// <summary>
        /// AgentCommunicationManager retries a report whose request ends other than accepted.
        /// </summary>
        [Fact]
        public void ReportIsNotAcceptedWhenNoAgentRunsOrTheAgentAnswersAnError()
        {
            var operation = new Operation { UUID = "op-2" };
            // No listener exists on the agent pipe yet, so the request is expected to end as
            // ConnectionFailed rather than time out.
            Assert.Equal(IPCRequestStateStatus.ConnectionFailed, SendToAgent(operation).State);

            // The listener answers with an error response, and the client is expected to surface
            // it as ErrorResponse, with the code carried in state.Error.
            var agent = new Listener("DiskAidAgentService") { Answer = IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, "busy") };
            IPCRequestState state;
            try { state = SendToAgent(operation); }
            finally { agent.Stop(); }
            Assert.Equal(IPCRequestStateStatus.ErrorResponse, state.State);
            Assert.Equal(IPCErrorCode.IPCRequestErrorUnknown, state.Error.Code);
        }
    }
}
