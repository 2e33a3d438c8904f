/*
 * Implements type-to-select for WPF elements. Typed keys are gathered into a search string, and a
 * callback hears when a burst starts, continues, repeats one key, is recalled by a dedicated key,
 * or ends. TypeSelectListener watches PreviewKeyDown, classifies each key and hands each accepted
 * one to SelectionDelayer, whose call to _TypeSelectDelayEnd closes the burst. The generic
 * subclass gives typed access. ListBoxTypeSelectListener<TItem> uses the states to select the next
 * list item beginning with the typed text, wrapping round and beeping on no match.
 */
using NORSANEX.Debugging;
using NORSANEX.Events;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NORSANEX.Helpers {
	/// <summary>
	/// Holds the state of one typing burst: SelectionString grows with each accepted key, and
	/// SelectionLastKey/SelectionCurrentKey let the handler tell a repeated key from a new one.
	/// When SelectionAction is null, ForewardEventSelector may hand the key to another listener
	/// instead.
	/// </summary>
	public abstract class TypeSelectListener {
		private UIElement				_Element;
		private KeyEventHandler			_ElementKeyDownHandler;

		/// <summary>
		/// Keeps the text of the last finished burst so the repetition key can search for it again
		/// after SelectionString has been cleared.
		/// </summary>
		private string					_LastSelectionhString				= "";
		/// <summary>
		/// Stays true only while every key of the current burst has been the same, so a run like
		/// "aaa" keeps reporting KeyRepetition.
		/// </summary>
		private bool					_KeyRepetitionPossible;
		private ModifierKeys			_SelectionRepetitionModifiers;
		/// <summary>
		/// F3 with no modifiers until SetSelectionRepetitionKey changes it.
		/// </summary>
		private Key						_SelectionRepetitionKey				= Key.F3;

		public EventDelayer				SelectionDelayer					{get; protected set;}
		public string					SelectionString						{get; protected set;}
		public Key						SelectionLastKey					{get; protected set;}
		public Key						SelectionCurrentKey					{get; protected set;}

		public Func<Key, bool>			SelectionIsAllowed					{get; set;}
		public Func<Key, string>		KeyToStringConverter				{get; set;}
		public Action<TypeSelectListener, TypeSelectListenerState>	SelectionAction{
			get; set;
		}

		public Func<TypeSelectListener, TypeSelectListener>	ForewardEventSelector	{get; set;}
		public bool						Enabled								{get; set;}
		public UIElement				Element {
			get { return _Element;}
			set {
				// The old element's handler is removed before switching, so a listener is attached
				// to at most one element, and assigning null detaches it. The handler is
				// registered to see handled events too, yet _Element_KeyDown still returns early
				// for them. SelectionDelayer must already exist because every assignment writes
				// its Target.
				if(_Element != null) _Element.RemoveHandler(UIElement.PreviewKeyDownEvent, _ElementKeyDownHandler);
				_Element = value;
				if(_Element != null) {
					_Element.AddHandler(UIElement.PreviewKeyDownEvent, _ElementKeyDownHandler = _Element_KeyDown, true);
				}
				SelectionDelayer.Target = _Element;
			}
		}












		//	-------------------------------------------------------------------
		//	Constructor / Destructor
		//	-------------------------------------------------------------------
		public TypeSelectListener(UIElement element, double endDelay = 600) {
			// The delayer is created before Element is assigned, because the Element setter writes
			// SelectionDelayer.Target.
			SelectionDelayer	= new EventDelayer(null, _TypeSelectDelayEnd, endDelay);

			Element					= element;
			SelectionString			= "";
			SelectionLastKey		= Key.None;
			SelectionCurrentKey		= Key.None;
			Enabled					= true;
		}

		~TypeSelectListener() {
			// Assigning null removes the PreviewKeyDown handler from the element.
			Element			= null;
			SelectionDelayer	= null;
		}








		//	-------------------------------------------------------------------
		//	Type selection behaviour
		//	-------------------------------------------------------------------

		//When we have a search repetition - the ModifierKeys is also important

		public void SetSelectionRepetitionKey(Key key, ModifierKeys modifiers = ModifierKeys.None) {
			_SelectionRepetitionKey			= key;
			_SelectionRepetitionModifiers	= modifiers;
		}

		//	-------------------------------------------------------------------
		//	Delay handling
		//	-------------------------------------------------------------------

		//	Delay handling (Type Select Handling)
		//	---------------------------------------
		private void _TypeSelectDelayEnd(EventDelayer delayer) {
			// Called by the delayer after the last accepted key; the callback gets End while
			// SelectionString still holds the burst, and only then is the state reset for the next
			// burst.
			if(SelectionAction != null) {
				if(SelectionString.Length < 0) {
					Obbevik.Error("[INTERNAL] SelectionString.Length < 0 !...");
				} else {
					SelectionAction(this, TypeSelectListenerState.End);
				}
			} else {
				Obbevik.Warning("TypeSelectAction is null, no action to call...");
			}

			Obbevik.Log("[At End] SelectionString: '" + SelectionString + "'");
			_LastSelectionhString	= SelectionString;
			SelectionString			= "";
			SelectionLastKey		= Key.None;
			SelectionCurrentKey		= Key.None;
		}







		//	-------------------------------------------------------------------
		//	Helpers
		//	-------------------------------------------------------------------

		//	-------------------------------------------------------------------
		//	Helper: Check If Key Is Allowed
		//	-------------------------------------------------------------------
		static Key[] _allowedSpecialKeys = new Key[] { 
			Key.Space,

			Key.Multiply,
			Key.Add,
			Key.Subtract,
			Key.Decimal,
			Key.Divide,

			Key.OemPlus,
			Key.OemComma,
			Key.OemMinus,
			Key.OemPeriod,
			Key.Oem2,
			Key.Oem3,
			Key.Oem4,
			Key.Oem5,
			Key.Oem6,
			Key.Oem7,
			Key.Oem102
		};

		private bool _IsAllowedKey(Key key) {
			// A SelectionIsAllowed predicate replaces the default rule entirely. By default
			// letters and digits (Key.D0 through Key.Z covers digits then letters in the Key
			// enumeration), keypad digits and the listed space and punctuation keys are accepted.
			if(SelectionIsAllowed != null) return SelectionIsAllowed(key);

			//NOTE: Do NOT include Return key in this list. In some situation it will yield to problem!
			if((key >= Key.D0 && key <= Key.Z) || (key >= Key.NumPad0 && key <= Key.NumPad9)		||
			   _allowedSpecialKeys.Contains(key)
			  ) return true;

			return false;
		}

		//	-------------------------------------------------------------------
		//	Helper: Convert Key To String
		//	-------------------------------------------------------------------
		private string _ConvertKeyToString(Key key) {
			// Without a converter, the key's ConvertToString result is what gets appended to
			// SelectionString.
			if(KeyToStringConverter != null) return KeyToStringConverter(key);
			else							 return key.ConvertToString();
		}






		//	-------------------------------------------------------------------
		//	Element KeyDown
		//	-------------------------------------------------------------------
		protected void _Element_KeyDown(object sender, KeyEventArgs e) {
			// Does nothing while disabled or when another handler has already consumed the key.
			if(!Enabled || e.Handled) return;

			//	-------------------------
			//	Handle key repetition
			//	-------------------------
			if(!SelectionDelayer.IsRunning
			  && e.Key == _SelectionRepetitionKey
			  && (Keyboard.Modifiers & _SelectionRepetitionModifiers) == _SelectionRepetitionModifiers) {
				// The repetition key only counts between bursts, while the delayer is not running,
				// and needs at least the configured modifiers held; extra modifiers are tolerated.
				// SelectionString briefly holds the last finished burst so the callback can search
				// for it, then is cleared again.
				if(SelectionAction != null) {

					SelectionString		= _LastSelectionhString;
					SelectionAction(this, TypeSelectListenerState.SearchRepetition);
					SelectionString		= "";

					e.Handled			= true;
					return;
				}

				if(ForewardEventSelector == null) {
					Obbevik.Warning("TypeSelectAction and ForewardEventSelector are null\nThere's no action to call...");
					return;
				}

				// Without a SelectionAction the key goes to whichever listener the selector
				// returns, which classifies the same event with its own settings.
				var foreward = ForewardEventSelector(this);
				if(foreward != null) {
					foreward._Element_KeyDown(sender, e);
				}

				return;
			}


			//	-------------------------
			//	Handle normal key press
			//	-------------------------
			if(_IsAllowedKey(e.Key)
			  && (Keyboard.Modifiers & (ModifierKeys.Alt | ModifierKeys.Control)) == 0
			  ) {
				// Only allowed keys pressed without Alt or Control reach here; Shift is allowed.
				if(SelectionAction != null) {

					// The first character reports Start, the same key again while all keys so far
					// matched reports KeyRepetition, and any other key reports Continue and rules
					// out repetition for the rest of the burst. Typing a,a,a gives Start,
					// KeyRepetition, KeyRepetition; a,b,b gives Start, Continue, Continue.
					SelectionCurrentKey	= e.Key;
					SelectionString		= SelectionString + _ConvertKeyToString(e.Key);
					if(SelectionString.Length < 1) {
						Obbevik.Error("[INTERNAL] SelectionString.Length < 1 !...");
					} else if(SelectionString.Length == 1) {
						SelectionAction(this, TypeSelectListenerState.Start);
						_KeyRepetitionPossible = true;
					} else if(_KeyRepetitionPossible && SelectionCurrentKey == SelectionLastKey) {
						SelectionAction(this, TypeSelectListenerState.KeyRepetition);
					} else {
						SelectionAction(this, TypeSelectListenerState.Continue);
						_KeyRepetitionPossible	= false;
					}
					
					// Each accepted key is passed to the delayer that later ends the burst through
					// _TypeSelectDelayEnd.
					SelectionDelayer.DelayEvent(Element, e);

					// Updated after the callback so the next key is compared with this one.
					SelectionLastKey	= SelectionCurrentKey;
					// Marking the key handled keeps the element's own key handling from also
					// acting on it.
					e.Handled			= true;

					return;
				}

				if(ForewardEventSelector == null) {
					Obbevik.Warning("TypeSelectAction and ForewardEventSelector are null\nThere's no action to call...");
					return;
				}

				var foreward = ForewardEventSelector(this);
				if(foreward != null) {
					foreward._Element_KeyDown(sender, e);
				}
			}
		}
	}





	//	-------------------------------------------------------------------
	//	Generic TypeSelectListener
	//	-------------------------------------------------------------------
	public class TypeSelectListener<TElement>: TypeSelectListener
	  where TElement: UIElement {

		private Action<TypeSelectListener<TElement>, TypeSelectListenerState> _SelectionAction;

		/// <summary>
		/// Stores the typed callback and installs a base callback that forwards to it with this
		/// listener as the typed argument; null clears both.
		/// </summary>
		public new Action<TypeSelectListener<TElement>, TypeSelectListenerState> SelectionAction {
			get { return	_SelectionAction; }
			set {
				_SelectionAction = value;

				if(value == null) {
					base.SelectionAction		= null;
				} else {
					base.SelectionAction		= (listener, type) => {
						_SelectionAction(this, type);
					};
				}
			}
		}

		public new TElement Element {
			// Yields null when the element is not a TElement.
			get { return base.Element as TElement; }
			set { base.Element = value; }
		}

		public TypeSelectListener(TElement element, double endDelay = 600) : base(element, endDelay) {
		}
	}




	//	-------------------------------------------------------------------
	//	ListBox TypeSelectListener
	//	-------------------------------------------------------------------
	public abstract class ListBoxTypeSelectListener: TypeSelectListener<ListBox> {
		protected abstract void _TypeSelectAction(TypeSelectListener<ListBox> listener, TypeSelectListenerState state);

		public ListBoxTypeSelectListener(ListBox listBox, double endDelay = 600) : base(listBox, endDelay) {
			// Binds the subclass's _TypeSelectAction as the callback, so every listener of this
			// kind handles its own states.
			SelectionAction = _TypeSelectAction;
		}
	}









	/// <summary>
	/// Selects ListBox items as the user types. ItemValueGetter supplies the strings each item can
	/// be matched by and must be set; AutoFocus also scrolls to and focuses the chosen item.
	/// </summary>
	public class ListBoxTypeSelectListener<TItem>: ListBoxTypeSelectListener
	  where TItem: class {

		public Func<TItem, string[]>	ItemValueGetter	{get; set;}
		public bool						AutoFocus		{get; set;}

		public ListBoxTypeSelectListener(ListBox listBox, double endDelay = 600) : base(listBox, endDelay) {
			AutoFocus = true;
		}







		//	-------------------------------------------------------------------
		//	TypeSelectAction
		//	-------------------------------------------------------------------
		protected override void _TypeSelectAction(TypeSelectListener<ListBox> listener, TypeSelectListenerState state) {
			//	No action needed for this one...
			if(state == TypeSelectListenerState.End || Element.Items.Count == 0) return;

			// We need an item getter...
			if(ItemValueGetter == null) {
				Obbevik.Error("ItemValueGetter must be set in order for ListBoxTypeSelectListener to do something...");
				return;
			}


			//	Infer begignig genralities...
			int startIndex	= Element.SelectedIndex;
			// With no selection the search starts from index 0. Start, SearchRepetition and
			// KeyRepetition move one past the current item so the search moves on, wrapping to 0
			// past the end; Continue keeps the current item, which stays selected while it still
			// matches the longer string.
			if(startIndex < 0) startIndex	= 0;

			string findString	= "";
			if(state == TypeSelectListenerState.Start || state == TypeSelectListenerState.SearchRepetition) {
				findString = SelectionString;
				if(++startIndex >= Element.Items.Count) startIndex	= 0;
			} else if(state == TypeSelectListenerState.Continue) {
				findString = SelectionString;
			} else if(state == TypeSelectListenerState.KeyRepetition) {
				// KeyRepetition searches only for the repeated key's text, so pressing "a" again
				// cycles through items beginning with "a" instead of seeking "aa". With Apple,
				// Avocado, Banana and Banana selected, "a" wraps round to Apple, and a second "a"
				// moves on to Avocado.
				findString = KeyToStringConverter != null ? KeyToStringConverter(SelectionCurrentKey) : SelectionCurrentKey.ConvertToString();
				if(++startIndex >= Element.Items.Count) startIndex	= 0;
			}


			//	-------------------------
			//	Find next match
			//	-------------------------
			TItem match = null;

			//	Search from the current selected item to the end of the list...
			for(int i = startIndex, e = Element.Items.Count; i < e; ++i) {
				TItem item = Element.Items[i] as TItem;
				if(item != null && _ItemMatchesString(item, findString)) {
					match = item;
					break;
				}
			}
			if(match != null) {
				_SelectItem(match);
				return;
			}

			//------------------------------------------
			//	Not found, look for it from list start
			//------------------------------------------
			for(int i = 0, e = startIndex + 1; i < e; ++i) {
				// This pass covers indexes 0 through startIndex inclusive, so the starting item is
				// checked again.
				TItem item = Element.Items[i] as TItem;
				if(item != null && _ItemMatchesString(item, findString)) {
					match = item;
					break;
				}
			}
			if(match != null) {
				_SelectItem(match);
				return;
			}

			//----------------------------------------------------
			//	BAD BEEP !! Nothing matches the requested string
			//----------------------------------------------------
			//	Do not beep upon SPACE character (bad keyRepeat, desactivation of the type selecrt mainly)
			//	This is used when we use the enter moving feature as we waht type select to be disabled even upon key repetition
			if(SelectionCurrentKey != Key.Space || (state != TypeSelectListenerState.Start && state != TypeSelectListenerState.KeyRepetition)) {
				// A Space reported as Continue still beeps when nothing matches.
				System.Media.SystemSounds.Beep.Play();
			}
		}






		//	-------------------------------------------------------------------
		//	String match check
		//	-------------------------------------------------------------------
		private bool _ItemMatchesString(TItem item, string searchString) {
			// An item matches when any of its strings begins with searchString under the current
			// culture, ignoring case and nonspacing marks, so "e" matches "École"; a value shorter
			// than the search string cannot match.
			foreach(var value in ItemValueGetter(item)) {
				int result = String.Compare(searchString, 0, value, 0, searchString.Length, System.Globalization.CultureInfo.CurrentCulture,
				  System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreNonSpace );
				if(result == 0) {
					return true;
				}
			}
			return false;
		}









		//	-------------------------------------------------------------------
		//	Selection
		//	-------------------------------------------------------------------
		private void _SelectItem(TItem item) {
			if(item == null) {
				Obbevik.Warning("item is null... ?");
				return;
			}

			Element.SelectedItem = item;

			if(AutoFocus) {
				// ScrollIntoView comes first so the item's container can exist when
				// ContainerFromItem is asked for it under virtualization; a missing container or
				// refused focus is only reported as a warning.
				Element.ScrollIntoView(item);
				// workaround to select the box item
				var listBoxItem = Element.ItemContainerGenerator.ContainerFromItem(item) as ListBoxItem;
				if(listBoxItem != null) {
					if(!listBoxItem.Focus()) {
						var lb = listBoxItem as ListBoxItem;
						Obbevik.Warning("ListBoxItem refuses the focus!...\nListBoxItem: " + listBoxItem + "\nFocusable  : " + lb.Focusable);
					}
				} else {
					Obbevik.Warning("Counld not find the ListBoxItem for item: " + item);
				}
			}
		}
	}
}
