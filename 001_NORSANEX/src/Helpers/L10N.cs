/*
 * Supplies localized strings both as a XAML markup extension and through static Localize helpers
 * called from code. The extension resolves its Key once, when the markup is loaded. Every lookup
 * goes through one LocalizationManager obtained in the static constructor. When that manager or a
 * lookup is unavailable, the key itself comes back, which callers compare against to detect a
 * missing translation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Markup;

namespace NORSANEX.Helpers {
	public class L10N: MarkupExtension {
		// Localization manager, that does the localization...
		static LocalizationManager _LocalizationManager;




		// ===================================================================
		//
		//	
		//	MarkupExtension
		//
		// 
		// ===================================================================
		public string	Key				{get; set;}

		public L10N() {}
		public L10N(string key) {
			Key = key;
		}

		//	-------------------------------------------------------------------
		//	Provide value
		//	-------------------------------------------------------------------
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return Localize(Key);
		}






		static L10N() {
			try {
				// Any exception here leaves _LocalizationManager null, and Localize then returns
				// every key unchanged.
				_LocalizationManager = LocalizationManager.getInstance();
			}
			catch {
				// Quitely ignore failures...
			}
		}






		// ===================================================================
		//
		//	
		//	Helpers
		//
		// 
		// ===================================================================

		//	-------------------------------------------------------------------
		//	Static Localize
		//	-------------------------------------------------------------------
		public static string Localize(string key) {
			if(_LocalizationManager == null) return key;
			// Square brackets are stripped only for the lookup; a failed or empty lookup returns
			// the original key, brackets included. Found strings get the command, option and shift
			// symbols rewritten as "Ctrl+", "Alt+" and "Shift+", so "⌘S" becomes "Ctrl+S".
			try {
				// Get the value for the key...
				string str = _LocalizationManager.ValueForKey(key.Replace("[", "").Replace("]", ""));

				// Check for a valid string...
				if(str == null || str.Length == 0) return key;

				// Some post processing...
				return str.Replace("⌘", "Ctrl+")
						  .Replace("⌥", "Alt+")
						  .Replace("⇧", "Shift+");
			}
			catch {
				return key;
			}
		}

		//	-------------------------------------------------------------------
		//	Localize with template
		//	-------------------------------------------------------------------
		public static string Localize(string key, string variableName, string variableValue) {
			// The tag replacement runs on the localized text, or on the key itself when no
			// translation exists.
			return StringTemplate.ReplaceTag(Localize(key), variableName, variableValue);
		}

		public static string Localize(string key, Dictionary<string, string> variables) {
			return StringTemplate.ReplaceTags(Localize(key), variables);
		}
	}
}
