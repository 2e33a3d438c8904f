/*
 * A unit of work for the action loop, built from a guard delegate and a work delegate, with a
 * state that moves from Pending to Running or Ended. CanExecute consults the guard only while
 * Pending. Execute runs the work only while Pending and stores the state it returns. The generic
 * subclass adds a typed Context.
 */
using NORSANEX.Debugging;

namespace DiskAid.Services
{
	public class AgentCommunicationManagerAction
	{
		public delegate bool								CanExecuteActionDelegate		(AgentCommunicationManagerAction action);
        public delegate AgentCommunicationManagerActionState ActionDelegate					(AgentCommunicationManagerAction action);

		/// <summary>
		/// Per-action lock; State and Context take it too, and because lock is reentrant,
		/// CanExecute and Execute can read State while holding it.
		/// </summary>
		private object										_Lock = new object ();
        private CanExecuteActionDelegate					_CanExecute;
        private ActionDelegate								_Action;
        private AgentCommunicationManagerActionState		_State;
		private object										_Context;

		public AgentCommunicationManagerActionState State
		{
			set
			{
				lock (_Lock) { _State = value; }
			}
			get
			{
				lock (_Lock) { return _State; }
			}
		}
		public object Context
		{
			private set
			{
				lock (_Lock) { _Context = value; }
			}
			get
			{
				lock (_Lock) { return _Context; }
			}
		}

        public AgentCommunicationManagerAction(CanExecuteActionDelegate canExecute, ActionDelegate action, object context = null)
		{
			// State starts Pending so the first CanExecute can reach the guard.
			_CanExecute = canExecute; _Action = action; State = AgentCommunicationManagerActionState.Pending; Context = context;

			if (action == null) Obbevik.Warning("'action' is null. This will result in an 'always success' action...");
		}

		public bool CanExecute()
        {
            lock (_Lock)
            {
                // Running and Ended actions are never offered for execution; a Running one waits
                // for outside code to set its State.
                if (State != AgentCommunicationManagerActionState.Pending) return false;

                // The guard runs while this action's lock is held.
                if (_CanExecute != null) return _CanExecute(this);

                return true;
            }
        }

        public void Execute()
        {
            lock (_Lock)
            {
                if (State != AgentCommunicationManagerActionState.Pending) return;

                if (_Action != null)
                {
                    State = _Action(this);
                    // A Pending result would let the loop run the action again, so it is replaced
                    // by Ended and the loop removes the action on this pass.
                    if (State == AgentCommunicationManagerActionState.Pending)
                    {
                        Obbevik.Error
                        (
                            "The returned state of and action cannot be '"				+ AgentCommunicationManagerActionState.Pending + "'" + 
                            "\nIt has been automatically set to '"					+ AgentCommunicationManagerActionState.Ended 	 + "'" + 
                            "\nWhich may cause REAL PROBLEMS if the action executes ASYNCHRONOUS code... (you've been warned)"
                        );
                        State = AgentCommunicationManagerActionState.Ended;
                    }
                }
                else
                    State = AgentCommunicationManagerActionState.Ended;
            }
        }
    }
    
    /// <summary>
    /// The context is stored twice, untyped in the base and typed here; this Context hides the base
    /// one, so the static type of the reference decides which is read.
    /// </summary>
    public class AgentCommunicationManagerAction<T> : AgentCommunicationManagerAction
    {
        public T Context { get; private set; }

        public AgentCommunicationManagerAction(CanExecuteActionDelegate canExecute, ActionDelegate action, T context)
            : base(canExecute, action, context)
        {
            Context = context;
        }
    }
}
