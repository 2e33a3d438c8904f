/*
 * Formats a KeyBinding as shortcut text, putting modifiers in a fixed Ctrl, Alt, Shift, Windows
 * order before the key name; Control plus Shift with key S gives Ctrl+Shift+S.
 */
using System.Windows.Input;

namespace System.Windows.Input
{
	public static class KeyBindingExtension
	{
		public static string ToShortcutString(this KeyBinding source)
		{
			ModifierKeys m = source.Modifiers;
			string modifier = "";

			if(m != ModifierKeys.None)
			{
				if((m & ModifierKeys.Control) == ModifierKeys.Control) modifier += "Ctrl+";
				if((m & ModifierKeys.Alt) == ModifierKeys.Alt) modifier += "Alt+";
				if((m & ModifierKeys.Shift) == ModifierKeys.Shift) modifier += "Shift+";
				if((m & ModifierKeys.Windows) == ModifierKeys.Windows) modifier += "Windows+";
			}

			return modifier + source.Key;
		}
	}
}
