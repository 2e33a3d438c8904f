/*
 * Resolves commands by name when XAML evaluates this markup extension, using dispatchers kept in
 * one static registry shared by all instances. RegisterDispatcher fills the registry and makes the
 * first dispatcher registered the default. Each ActionCommand picks a dispatcher by
 * DispatcherName, or takes the default when that is unset, and asks it for the named command.
 * ActionCommandKeyBindingText uses the same lookup but turns the command's key binding into
 * display text. Dispatchers must be registered before markup is evaluated, or lookups log an error
 * and fall back to NullCommand or empty text.
 */
using System;
using System.Windows.Input;
using System.Windows.Markup;
using System.Collections.Generic;

using Markup = System.Windows.Markup;


using NORSANEX.CSharp.Windows.Input;
using NORSANEX.Debugging;

namespace NORSANEX.Markups
{
    public class ActionCommand
        : Markup.MarkupExtension
    {
        /// <summary>
        /// Adds a named dispatcher or, after a warning, replaces one already registered under that
        /// name; a null name or dispatcher, or the empty name, is logged and then throws.
        /// </summary>
        public static void RegisterDispatcher(string name, ActionCommandDispatcher dispatcher)
        {
            if(dispatcher == null || name == null || name == "")
            {
                var message = "Neighter 'name' nor 'dispatcher' can be 'null' and 'name' cannot be an empty string...";
                Obbevik.Error(message);
                throw new ArgumentException(message);
            }
            if(_Dispatchers.ContainsKey(name))
            {
                Obbevik.Warning($"A dispatcher with the name '{name}' already exists! It will be replaced...");
            }
            _Dispatchers[name] = dispatcher;
            // Only the first registration sets the default, and later ones never move it; only the
            // setter changes it afterwards.
            if(DefaultDispatcher == null)
            {
                DefaultDispatcher = dispatcher;
            }
        }

        static Dictionary<string, ActionCommandDispatcher> _Dispatchers = new Dictionary<string, ActionCommandDispatcher>();

        static ActionCommandDispatcher _DefaultDispatcher;

        /// <summary>
        /// The setter refuses null, so the default can be replaced but never cleared.
        /// </summary>
        public static ActionCommandDispatcher DefaultDispatcher
        {
            get
            {
                return _DefaultDispatcher;
            }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException("DefaultDispatcher cannot be 'null'...");
                }
                _DefaultDispatcher = value;
            }
        }

        public string CommandName { get; set; }
        public string DispatcherName { get; set; }

        public ActionCommand(string commandName)
        {
            CommandName = commandName;
        }

        /// <summary>
        /// No default means nothing was registered, so that check fails first. A null
        /// DispatcherName then takes the default, and any other name must be in the registry. Each
        /// failure logs an error and returns null, which callers turn into a fallback rather than
        /// an exception.
        /// </summary>
        protected ActionCommandDispatcher _GetCurrentDispatcher()
        {
            if(DefaultDispatcher == null)
            {
                Obbevik.Error("No dispatcher have been set.");
                return null;
            }

            if(DispatcherName == null)
            {
                return _DefaultDispatcher;
            }

            if(_Dispatchers.ContainsKey(DispatcherName))
            {
                return _Dispatchers[DispatcherName];
            }

            Obbevik.Error($"Could not found a dispatcher with the name '{DispatcherName}'!");
            return null;
        }

        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            ActionCommandDispatcher dispatcher = _GetCurrentDispatcher();
            if(dispatcher == null)
            {
                Obbevik.Warning("Returning NullCommand...");
                return ActionCommandDispatcher.NullCommand;
            }
            return dispatcher[CommandName];
        }
    }

    public class ActionCommandKeyBindingText: ActionCommand
    {
        public ActionCommandKeyBindingText(string commandName): base(commandName)
        {
        }

        /// <summary>
        /// Builds text with modifiers in a fixed Ctrl, Alt, Shift order followed by the key name,
        /// so Shift+Control with Key.S gives "Ctrl+Shift+S". Returns an empty string when there is
        /// no dispatcher or no binding.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            String text = "";
            ActionCommandDispatcher dispatcher = _GetCurrentDispatcher();
            if(dispatcher == null)
            {
                return text;
            }
            
            KeyBinding keyBinding = dispatcher.KeyBindingForCommand(CommandName);
            if(keyBinding == null)
            {
                return text;
            }

            if(keyBinding.Modifiers.HasFlag((ModifierKeys.Control)))
            {
                text += "Ctrl+";
            }
            if(keyBinding.Modifiers.HasFlag((ModifierKeys.Alt)))
            {
                text += "Alt+";
            }
            if(keyBinding.Modifiers.HasFlag((ModifierKeys.Shift)))
            {
                text += "Shift+";
            }
            // None and NoName are not printable keys, so they add nothing to the text.
            if(keyBinding.Key != Key.None && keyBinding.Key != Key.NoName)
            {
                text += keyBinding.Key.ToString();
            }
            return text;
        }
    }
}
