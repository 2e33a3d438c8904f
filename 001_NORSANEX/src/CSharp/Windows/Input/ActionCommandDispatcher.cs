/*
 * Maps command names to WPF RoutedCommands owned by one window and sends their execution to action
 * methods found by name on objects the host supplies. Setup has a fixed order: SetOwner once, then
 * AddCommand and extra key bindings, then InitializeBindings, which attaches one CommandBinding
 * per command and the key bindings stored so far to the window. At run time both CanExecute and
 * Executed ask ActionLookupTargetsSelector for candidate objects, and _GetActionTarget picks the
 * first that accepts the command. CanExecute also sets IsEnabled on the registered dependent
 * elements, and Executed invokes the matching method with the event args.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System;
using System.Reflection;
using NORSANEX.Debugging;


namespace NORSANEX.CSharp.Windows.Input
{
	public class ActionCommandDispatcher
	{
		/// <summary>
		/// Returned by the indexer for unknown names, so lookups by name never yield null; it is
		/// owned by this class rather than by the window type.
		/// </summary>
		public static readonly RoutedCommand 			NullCommand					= new RoutedCommand ("NullCommand", typeof (ActionCommandDispatcher));
		
		private Window 									_OwnerWindow				= null;
		/// <summary>
		/// Used as the owner type of every RoutedCommand that AddCommand creates.
		/// </summary>
		private Type 									_OwnerType					= null;
		
		/// <summary>
		/// Keyed by command name, and that same name is the action method name searched for on
		/// targets.
		/// </summary>
		private Dictionary <string, RoutedCommand>		_Commands					= new Dictionary <string, RoutedCommand> ();
		/// <summary>
		/// A command can have several key bindings, but KeyBindingForCommand returns only the
		/// first.
		/// </summary>
		private Dictionary <string, List <KeyBinding>>	_KeyBindings				= new Dictionary <string, List <KeyBinding>> ();
		private Dictionary <string, List <UIElement>>	_AutoEnableTargets			= new Dictionary <string, List <UIElement>> ();
		private	bool 									_IsBindingsInitialied		= false;


	#region	Properties
		/// <summary>
		/// Called on every CanExecute and Executed with the command and returns the candidate
		/// targets in priority order; a null array means no target, so the command is disabled.
		/// </summary>
		public Func <RoutedCommand, object []>	ActionLookupTargetsSelector		{ get; set; }
	#endregion



		public void SetOwner (Window ownerWindow)
		{
			// A second call is rejected even with the same window, because commands already
			// created carry the first window's type.
			if (ownerWindow == null || _OwnerWindow != null)
				throw new ArgumentException ("The commands owner cannot be 'null' and it cannot be set more than once...");
			
			_OwnerWindow 	= ownerWindow;
			_OwnerType		= ownerWindow.GetType ();
		}


		public RoutedCommand this [string name]
		{
			get
			{
				// An unknown name logs a warning and falls back to NullCommand instead of
				// throwing.
				if (_Commands.ContainsKey (name))
					return _Commands [name];


				Obbevik.Warning ("Could not found the command with the name '" + name + "'\nReturing 'NullCommand'...");


				return NullCommand;
			}
			set
			{
				// Any assignment logs and throws, so commands only come into being through
				// AddCommand with owner type and key binding set up.
				string errorMessage	= "Commands cannot be set by indexed access!\nYou must use the 'AddCommand' method...\nMember name: '" + name + "'";
				Obbevik.Error (errorMessage);
				throw new InvalidOperationException (errorMessage);
			}
		}


		public void AddCommand (string name, Key key = Key.None, ModifierKeys modifiers = ModifierKeys.None)
		{
			// SetOwner must come first, because the new command needs the owner's type.
			if (_OwnerWindow == null)
			{
				var message = "The commands owner must be set before adding commands...";
				Obbevik.Error (message);
				throw new InvalidOperationException (message);
			}
			
			if (_IsBindingsInitialied)
			{
				var message = "Commands cannot be added after the call to 'InitializeBindings'...";
				Obbevik.Error (message);
				throw new InvalidOperationException (message);
			}
			
			if (_Commands.ContainsKey (name))
			{
				var message = "A command with the name '" + name + "' already exists...";
				Obbevik.Error (message);
				throw new ArgumentException (message);
			}


			var command = new RoutedCommand (name, _OwnerType);


			_Commands [name] = command;

			// Key.None means no key binding. For example, AddCommand("Save", Key.S,
			// ModifierKeys.Control) stores Ctrl+S for Save, to be attached by InitializeBindings.
			if (key != Key.None)
			{
				if (!_KeyBindings.ContainsKey (name))
					_KeyBindings [name] = new List <KeyBinding> ();
				
				_KeyBindings [name].Add (new KeyBinding (command, key, modifiers));
			}
		}


		public void AddCommandKeyBinding (string commandName, Key key, ModifierKeys modifiers = ModifierKeys.None)
		{
			// Unlike AddCommand, this has no initialization guard: bindings added after
			// InitializeBindings are stored and seen by KeyBindingForCommand, but they are not
			// attached to the window.
			var command = this [commandName];

			if (!_KeyBindings.ContainsKey (commandName))
				_KeyBindings [commandName] = new List <KeyBinding> ();
			
			_KeyBindings [commandName].Add (new KeyBinding (command, key, modifiers));			
		}


		public void AddAutoEnableTargetDependentcy (RoutedCommand command, UIElement target)
		{
			// Delegates by name, so a target registered for a RoutedCommand is found under the
			// same key the handlers use.
			AddAutoEnableTargetDependentcy (command.Name, target);
		}


		public void AddAutoEnableTargetDependentcy (string commandName, UIElement target)
		{
			List <UIElement> autoEnableTargets = null;
			
			if (!_AutoEnableTargets.ContainsKey (commandName))
			{
				autoEnableTargets = new List <UIElement> ();
				_AutoEnableTargets [commandName] = autoEnableTargets;
			}
			else
				autoEnableTargets = _AutoEnableTargets [commandName];


			// A duplicate target for the same command is warned about and ignored, so each element
			// appears at most once per list.
			if (autoEnableTargets.Contains (target))
				Obbevik.Warning ("A target dependentcy for the command '" + commandName + "' already exisits for the target element: " + target);
			else
				autoEnableTargets.Add (target);
		}


		public void InitializeBindings ()
		{
			if (_IsBindingsInitialied)
				throw new InvalidOperationException ("Bindings have already been initialized...");
			
			
			// Every command shares the same two handlers, which tell commands apart through
			// e.Command.
			foreach (var commandIt in _Commands)
				_OwnerWindow.CommandBindings.Add (new CommandBinding (commandIt.Value, new ExecutedRoutedEventHandler (_ExecuteCommand), new CanExecuteRoutedEventHandler (_ValidateCommand)));
			
			foreach (var keyBindingIt in _KeyBindings)
				foreach (var kbIt in keyBindingIt.Value)
					_OwnerWindow.InputBindings.Add (kbIt);

			_IsBindingsInitialied = true;
		}


		public KeyBinding KeyBindingForCommand (RoutedCommand routedCommand)
		{
			if (routedCommand == null)
				return null;
			
			return KeyBindingForCommand (routedCommand.Name);
		}


		public KeyBinding KeyBindingForCommand (string commandName)
		{
			if (_KeyBindings.ContainsKey (commandName))
			{
				var kbList	= _KeyBindings [commandName];

				// Returns the earliest binding added; for example, Ctrl+S from AddCommand wins
				// over a later AddCommandKeyBinding with Ctrl+Shift+S.
				return kbList.Count > 0 ? kbList [0] : null;
			}
			
			return null;	
		}



		public void SendAction <T> (string actionName, T target, object sender) where T : class
		{
			// A null target or a null or empty name only logs a warning; nothing is thrown.
			if (target == null || actionName == null || actionName == "")
			{
				Obbevik.Warning ("Cannot 'lookup' for action named '" +actionName+ "' on object " +(target == null ? "'null'" : target.ToString ()));
				return;
			}
			
			var method	= target.GetMethodFromModel (new Action <ExecutedRoutedEventArgs> (_ActionMethodModel), actionName);

			if (method == null)
			{
				Obbevik.Warning ("target                          : " + target +
				              "\nDoes not implement action method: " + actionName);
				return;
			}


			// The sender is passed as the only argument, where _ExecuteCommand passes its
			// ExecutedRoutedEventArgs.
			method.Invoke (target, new object [] { sender });
		}


		private void _ValidateCommand (object sender, CanExecuteRoutedEventArgs e)
		{
			var command	= e.Command as RoutedCommand;
			var target	= _GetActionTarget (command, ActionLookupTargetsSelector (command));

			// CanExecute is true exactly when some candidate accepts the command.
			e.CanExecute = (target != null);


			// Dependent elements are updated as a side effect of the query, so their IsEnabled
			// follows the latest CanExecute result.
			if (_AutoEnableTargets.ContainsKey (command.Name))
			{
				foreach (UIElement it in _AutoEnableTargets [command.Name])
					it.IsEnabled	= e.CanExecute;
			}
		}


		private void _ExecuteCommand (object sender, ExecutedRoutedEventArgs e)
		{
			var command	= e.Command as RoutedCommand;
			var target	= _GetActionTarget (command, ActionLookupTargetsSelector (command));

			if (target != null)
			{
				// The method name is the command name; for example, the Save command invokes the
				// target's Save method with e as its only argument.
				var 	method	= target.GetMethodFromModel (new Action <ExecutedRoutedEventArgs> (_ActionMethodModel), command.Name);
				
				if (method != null)
					method.Invoke (target, new object [] { e });
				else
					Obbevik.Error ("ActionCommandMethod for the command named: '" + command.Name + "' was not found...");
			}
			else
				Obbevik.Error ("Command target for the command named: '" + command.Name + "' was not found...");
		}


		/// <summary>
		/// Returns the first candidate that accepts the command, or null. For example, with targets
		/// [view, document] where only document has a Save action, Save resolves to document.
		/// </summary>
		private object _GetActionTarget (RoutedCommand command, object [] targets)
		{
			if (targets == null)
				return null;
			

			foreach (var it in targets)
			{
				if (targets != null)
				{
					MethodInfo	method;
					bool		hasAction;


					// A ValidateCommand method takes precedence, so a candidate can refuse a
					// command even if it has the action method, and can accept one without having
					// it.
					if ((method = it.GetMethodFromModel (new Func <RoutedCommand, bool> (_ValidateActionMethodModel), "ValidateCommand")) != null)
						hasAction	= (bool) method.Invoke (it, new object [] { command });
					else
						hasAction	= it.ImplementsModelMethod (new Action <ExecutedRoutedEventArgs> (_ActionMethodModel), command.Name);


					if (hasAction)
						return it;
				}
			}
			
			return null;
		}



		#region	Reflection Model
		/// <summary>
		/// These model methods are only passed as delegates to the reflection lookups; calling them
		/// throws.
		/// </summary>
		private bool _ValidateActionMethodModel (RoutedCommand command)
		{
			throw new InvalidOperationException ("This model method is not callable...");
		}


		private void _ActionMethodModel (ExecutedRoutedEventArgs sender)
		{
			throw new InvalidOperationException ("This model method is not callable...");
		}
		#endregion
	}
}
