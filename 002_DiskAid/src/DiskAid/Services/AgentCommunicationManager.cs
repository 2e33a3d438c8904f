/*
 * Forwards lists of operations whose state changed to a separate agent process over IPC, one list
 * at a time and in arrival order. When the developer check in the constructor passes, it
 * subscribes to the operation list's data source. Each callback wraps the list in an action,
 * enqueues it in _ActionOperationsToBeSent and hands it to the action loop singleton. The loop
 * polls every action, but an action's guard lets it run only when it is the queue head, and the
 * head is dequeued only when its request is accepted or runs out of retries. The agent process is
 * found by name and started on demand, with _Lock guarding the queue head and the process checks.
 */
using NORSANEX;
using NORSANEX.Debugging;
using NORSANEX.Development;
using NORSANEX.IPC;
using Externals.Operations;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace DiskAid.Services
{
    /// <summary>
    /// Queues modified-operation reports for the agent process and starts the agent when it is not
    /// running; inactive for any developer except Obbevik.
    /// </summary>
    public class AgentCommunicationManager : Singleton<AgentCommunicationManager>
    {
        /// <summary>
        /// Blocking makes the caller wait for the starter thread and report from its own thread;
        /// NonBlocking reports from the starter thread itself.
        /// </summary>
        enum _TryStartAgentMode { Blocking, NonBlocking }

        /// <summary>
        /// Shared by the queue head, controller reads and process lookup; lock is reentrant, so
        /// IsAgentRunning can run while _EnsureAgentIsRunning already holds it.
        /// </summary>
        private object _Lock = new object();

        private AgentServiceClient _AgentServiceClient;
        private OperationListViewController _OperationListViewController;
        /// <summary>
        /// FIFO of send actions; its head is the only action allowed to run, and it stays at the
        /// head until that action ends.
        /// </summary>
        private ConcurrentQueue<AgentCommunicationManagerAction> _ActionOperationsToBeSent = new ConcurrentQueue<AgentCommunicationManagerAction>();

        /// <summary>
        /// True while the operation list has active or modified operations or any send action is
        /// still queued; the controller checks are skipped when the manager is disabled and the
        /// controller is null.
        /// </summary>
        public bool HasCommunicationsToBeMade
        {
            get
            {
                lock(_Lock)
                {
                    if (_OperationListViewController != null)
                    {
                        if (_OperationListViewController.NumberOfActiveOperations > 0)
                            return true;
                        if (_OperationListViewController.HasOperationWithModifiedState)
                            return true;
                    }

                    if (_ActionOperationsToBeSent.Count > 0)
                        return true;

                    return false;
                }
            }
        }

        protected AgentCommunicationManager()
            : base()
        {
            // When this check fails, every field except the queue stays null, so
            // HasCommunicationsToBeMade depends only on the queue and SendAgentShutdownRequest
            // does nothing.
            if (Developer.DeveloperIsOnly(Developer.DeveloperID.Obbevik))
            {
                _AgentServiceClient 			= new AgentServiceClient ();
                _OperationListViewController	= OperationListViewController.GetInstance ();
                // Assignment, not +=, so this replaces any handler already set on the data source.
                _OperationListViewController.DataSource.OnOperationsWithModifiedState = new Action<List<Operation>>(_OperationListViewDataSource_OnOperationsWithModifiedState);

                // Starting here does not wait; a later send calls _EnsureAgentIsRunning, which
                // starts the agent again, blocking, if it is still not found.
                if (IsAgentRunning() == false)
                    _TryStartAgent(_TryStartAgentMode.NonBlocking);
            }
            else
                Obbevik.Warning("AgentCommunicationManager is disabled for the current developer: '" + Developer.Current + "'");
        }

        /// <summary>
        /// Process.Start runs on a new thread, and the callback gets the result of a process lookup
        /// by name, which is true for any running DiskAidAgent process, not only the one just
        /// started.
        /// </summary>
        private void _TryStartAgent(_TryStartAgentMode mode, Action<bool> tryStartAgentComplete = null)
        {
            var startAgentThread = new Thread
            (
                delegate ()
                {
                    var agentProcess = "DiskAidAgent.exe";

                    try
                    {
                        // A start failure is only logged; the lookup afterward decides the
                        // reported result.
                        Process.Start(agentProcess);
                    }
                    catch (Exception exception)
                    {
                        Obbevik.Error("[" + exception.GetType().Name + "] Occured while trying to start the Agent.\nMessage: " + exception.Message);
                    }

                    if (mode == _TryStartAgentMode.NonBlocking && tryStartAgentComplete != null)
                        tryStartAgentComplete(IsAgentRunning());
                }
            );

            startAgentThread.Start();

            if (mode == _TryStartAgentMode.Blocking)
            {
                // Join returns once Process.Start has returned, which does not mean the agent is
                // ready to accept IPC requests.
                startAgentThread.Join();

                if (tryStartAgentComplete != null)
                    tryStartAgentComplete(IsAgentRunning());
            }
        }

        /// <summary>
        /// Called from each send action's guard on every loop pass; returning false leaves the
        /// action Pending, so it is polled again on the next pass.
        /// </summary>
        private bool _EnsureAgentIsRunning()
        {
            lock (_Lock)
            {
                if (IsAgentRunning() == true) return true;

                // Just a compromise, we'll wait until the process is started, process.WaitForInputIdle() does not work...
                _TryStartAgent(_TryStartAgentMode.Blocking);

                var isAgentRunning = IsAgentRunning();
                if (isAgentRunning == false)
                    Obbevik.Error("Failed to start the agent!");

                return isAgentRunning;
            }
        }

        public bool IsAgentRunning()
        {
            bool isAgentRunning;

            lock (_Lock)
            {
                // Matches by process name without the .exe extension, so any process with this
                // name counts as the agent.
                Process[] processes 	= Process.GetProcessesByName("DiskAidAgent");
                isAgentRunning			= processes.Length > 0;
			}
			
			return isAgentRunning;
        }
		
		/// <summary>
		/// Aborts the loop thread and clears its dictionary first, then drains this queue one
		/// TryDequeue at a time until Count reaches zero.
		/// </summary>
		public void AbortAllCommunications()
		{
			lock ( _Lock )
			{
				// Stop all actions that are being processed
				AgentCommunicationManagerActionLoop.Instance.AbortAllActions();

				// Remove/dequeue the operations that were to be sent
				while ( _ActionOperationsToBeSent.Count > 0 )
					_TryDequeueOperationsToBeSentAction();
			}
		}

        /// <summary>
        /// Sends a GET request named Shutdown without waiting for or inspecting the reply; does
        /// nothing when the manager is disabled.
        /// </summary>
        public void SendAgentShutdownRequest()
        {
            if (_AgentServiceClient != null)
            {
                IPCError requestError = null;
                IPCRequest request = IPCRequest.CreateGetRequest("Shutdown", ref requestError);
                _AgentServiceClient.Request(request);
            }
        }
        
        /// <summary>
        /// Enqueue comes before AddAction so the new action is already in the queue when the loop
        /// first calls its guard.
        /// </summary>
        private void _OperationListViewDataSource_OnOperationsWithModifiedState(List<Operation> operations)
        {
            var action = _CreateOperationsToBeSentAction(operations);

            _ActionOperationsToBeSent.Enqueue(action);
            AgentCommunicationManagerActionLoop.Instance.AddAction(action);
        }

        private AgentCommunicationManagerAction _CreateOperationsToBeSentAction(List<Operation> operations)
        {
            // Captured by the closures below, so each action has its own count: a send is tried at
            // most three times (3 to 2, 2 to 1, then 0 ends it) before the action ends whatever
            // the result.
            var actionRetryCount = 3;

            return new AgentCommunicationManagerAction<List<Operation>>
            (
                delegate (AgentCommunicationManagerAction action)
                {
                    if (!_EnsureAgentIsRunning())
                        return false;

                    AgentCommunicationManagerAction actionToPeek;
                    bool canPeek;

                    lock (_Lock)
                    {
                        // The peek is retried once after 10 ms; if both fail, canPeek is false and
                        // the action simply waits for the next pass.
                        canPeek = _TryPeekOperationsToBeSentAction(out actionToPeek);
                        if (canPeek == false)
                            Obbevik.Warning("Failed to 'Peek' (after 2 tries) the first action in the list of operations to be sent.\nWill retry the next time 'CanExecute' is called...");
                        else
                        {
                            // A head that already ended but was not dequeued is removed here, and
                            // this pass returns false so a later pass sees the new head.
                            if (actionToPeek.State == AgentCommunicationManagerActionState.Ended)
                            {
                                _TryDequeueOperationsToBeSentAction();
                                return false;
                            }
                        }
                    }

                    // Reference comparison: only the action at the head of the queue may run.
                    return canPeek && action == actionToPeek;
                },
                delegate (AgentCommunicationManagerAction action)
                {
                    // The action stays Running, so the loop neither executes nor removes it, until
                    // this handler sets it to Pending or Ended.
                    Action<IPCRequestState> requestEnded =
                    delegate (IPCRequestState requestState)
                    {
                        if (requestState.Ended)
                        {
                            Obbevik.Log("Request ended with state: " + requestState);

                            // Any end state other than RequestAccepted spends one retry; setting
                            // Pending lets the guard select the same head again on a later pass.
                            if (requestState.State != IPCRequestStateStatus.RequestAccepted && --actionRetryCount > 0)
                                action.State = AgentCommunicationManagerActionState.Pending;
                            else
                            {
                                bool hasBeenDequeued;
                                lock (_Lock)
                                {
                                    // Ending and dequeuing happen under one lock so a concurrent
                                    // guard cannot peek between the two steps.
                                    action.State = AgentCommunicationManagerActionState.Ended;

                                    hasBeenDequeued = _TryDequeueOperationsToBeSentAction();
                                }
                                if (!hasBeenDequeued)
                                    Obbevik.Warning("Failed to 'Dequeue' (after 2 tries) the first action in the list of operations to be sent.\nWill try to dequeue it the next time 'CanExecute' is called for another action...");
                            }
                        }
                    };

                    // operations is the list captured when the action was created, the same list
                    // stored as the action's Context.
                    _AgentServiceClient.SendOperationsWithModifiedState(operations, requestEnded);

                    return AgentCommunicationManagerActionState.Running;
                },
                operations
            );
        }
        
        /// <summary>
        /// Two attempts 10 ms apart; TryPeek on a ConcurrentQueue fails only when the queue is
        /// empty.
        /// </summary>
        private bool _TryPeekOperationsToBeSentAction(out AgentCommunicationManagerAction action)
        {
            var ret = _ActionOperationsToBeSent.TryPeek(out action);
            if (!ret)
            {
                Thread.Sleep(10);
                ret = _ActionOperationsToBeSent.TryPeek(out action);
            }
            return ret;
        }

        /// <summary>
        /// Removes whatever is at the head, which callers expect to be the ended action; same
        /// two-attempt pattern as the peek.
        /// </summary>
        private bool _TryDequeueOperationsToBeSentAction()
        {
            AgentCommunicationManagerAction ignored;

            var ret = _ActionOperationsToBeSent.TryDequeue(out ignored);
            if (!ret)
            {
                Thread.Sleep(10);
                ret = _ActionOperationsToBeSent.TryDequeue(out ignored);
            }
            return ret;
        }
    }
}
