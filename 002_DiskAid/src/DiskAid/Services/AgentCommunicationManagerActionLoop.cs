/*
 * Runs registered actions on a background thread that exists only while actions are registered.
 * AddAction stores an action keyed by its hash code and starts a thread if none is running. The
 * thread polls every 50 ms, calls CanExecute and Execute on each action, removes those that have
 * Ended, and exits when the dictionary is empty. IsRunning, cleared by that emptiness check, is
 * what lets AddAction decide to start a new thread.
 */
using NORSANEX;
using NORSANEX.Debugging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DiskAid.Services
{
    public class AgentCommunicationManagerActionLoop : Singleton<AgentCommunicationManagerActionLoop>
    {
        private object _Lock = new object();

        private Thread _ActionLoopThread;
        /// <summary>
        /// Keyed by each action's GetHashCode; adding the same action a second time fails TryAdd
        /// and is only logged.
        /// </summary>
        private ConcurrentDictionary<int, AgentCommunicationManagerAction> _ActionsToBePerform = new ConcurrentDictionary<int, AgentCommunicationManagerAction>();
        
        private bool _IsRunning;
        public bool IsRunning { get { lock (_Lock) { return _IsRunning; } } private set { lock (_Lock) { _IsRunning = value; } } }

        protected AgentCommunicationManagerActionLoop()
            : base()
        {
        }

        private void _StartActionLoop()
        {
            // IsRunning is set before the thread starts, so only the thread's own emptiness check,
            // or its catch, clears it.
            _ActionLoopThread = new Thread(_ActionLoop);
            IsRunning = true;
            _ActionLoopThread.Start();
        }

        private bool _HasActionsToBePerformed()
        {
            lock (_Lock)
            {
                if (_ActionsToBePerform.Count > 0)
                    return true;

                _IsRunning = false;
                return false;
            }
        }

        private void _ActionLoop()
        {
            try
            {
                // The loop ends as soon as the dictionary is empty; an action added after that
                // check starts a new thread because IsRunning is cleared under the same lock as the check.
                while (_HasActionsToBePerformed())
                {
                    List<int> hashCodesToBeRemoved = null;

                    // Keys returns a snapshot, so additions and removals during the pass do not
                    // disturb the foreach, and a key removed after the snapshot just fails the
                    // lookup below.
                    foreach (int hashCode in _ActionsToBePerform.Keys)
                    {
                        AgentCommunicationManagerAction action;
                        if (_TryGetActionToBePreformed(hashCode, out action))
                        {
                            // An action executed synchronously to Ended is removed on this pass;
                            // one left Running stays until its asynchronous completion sets Ended.
                            if (action.CanExecute())
                                action.Execute();

                            if (action.State == AgentCommunicationManagerActionState.Ended)
                            {
                                if (hashCodesToBeRemoved == null)
                                    hashCodesToBeRemoved = new List<int>();

                                hashCodesToBeRemoved.Add(hashCode);
                            }
                        }
                    }

                    // Removals collected during the pass are applied only after every action has
                    // been visited.
                    if (hashCodesToBeRemoved != null)
                    {
                        foreach (int hashCodeToBeRemoved in hashCodesToBeRemoved)
                            _RemoveActionToBePreformed(hashCodeToBeRemoved);
                    }

                    // The 50 ms pause between passes bounds how often guards such as the agent
                    // process lookup run.
                    Thread.Sleep(50);
                }
            }
            catch (Exception exception)
            {
                // Any exception, including the ThreadAbortException raised by AbortAllActions,
                // ends the loop and clears IsRunning, so the next AddAction starts a fresh thread.
                Obbevik.Error("[" + exception.GetType().Name + "] Message: " + exception.Message);
                IsRunning = false;
            }
        }

        /// <summary>
        /// Null actions are ignored; a thread is started only when the add succeeded and no loop is
        /// running.
        /// </summary>
        public void AddAction(AgentCommunicationManagerAction action)
        {
            lock (_Lock)
            {
                if (action != null)
                {
                    var ret = _ActionsToBePerform.TryAdd(action.GetHashCode(), action);
                    if (ret == false)
                    {
                        Thread.Sleep(10);
                        ret = _ActionsToBePerform.TryAdd(action.GetHashCode(), action);

                        if (ret == false)
                            Obbevik.Warning("Failed to add (after 2 tries) the action with hash code: " + action.GetHashCode());
                    }

                    if (ret && !IsRunning) _StartActionLoop();
                }
            }
        }

        private bool _TryGetActionToBePreformed(int hashCode, out AgentCommunicationManagerAction action)
        {
            var ret = _ActionsToBePerform.TryGetValue(hashCode, out action);
            if (!ret)
            {
                Thread.Sleep(10);
                ret = _ActionsToBePerform.TryGetValue(hashCode, out action);

                if (!ret)
                    Obbevik.Warning("Failed to get (after 2 tries) the action with hash code: " + hashCode + "\nWill retry on next pass of the action loop...");
            }

            return ret;
        }

        private void _RemoveActionToBePreformed(int hashCode)
        {
            AgentCommunicationManagerAction ignored;

            var ret = _ActionsToBePerform.TryRemove(hashCode, out ignored);
            if (!ret)
            {
                Thread.Sleep(10);
                ret = _ActionsToBePerform.TryRemove(hashCode, out ignored);

                if (!ret)
                    Obbevik.Warning("Failed to remove (after 2 tries) the action with hash code: " + hashCode + "\nWill retry on next pass of the action loop...");
            }
        }
		
		/// <summary>
		/// Aborts the thread without waiting for it, then repeats removal passes over the keys
		/// until Count is zero.
		/// </summary>
		public void AbortAllActions()
		{
			lock (_Lock)
			{
				if (_ActionLoopThread != null)
					_ActionLoopThread.Abort();

				while ( _ActionsToBePerform.Count > 0 )
				{
					foreach ( int hashCode in _ActionsToBePerform.Keys )
						_RemoveActionToBePreformed ( hashCode );
				}
			}
		}
    }
}
