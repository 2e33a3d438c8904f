/*
 * Guards a WPF element against unwanted keyboard focus changes by intercepting
 * PreviewGotKeyboardFocus and letting a host selector choose where focus goes instead.
 * FocusTargetSelector gets the barrier, the old focus and the new focus. Returning the new element
 * lets the change pass, returning the old one keeps focus there and may beep, and any other
 * element is focused while the original change is marked handled. When that element refuses focus,
 * FocusFallbackSelector and FallbackPolicy decide the fallback. GiveFocus runs the same decision
 * for programmatic requests, deferring it to Loaded for elements not yet loaded.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System.Media;
using NORSANEX.Debugging;

namespace NORSANEX.Events
{
	#region	Input - Keyboard - Focus Barrier
	public class	KeyboardFocusBarrier
	{
		/// <summary>
		/// A null result leaves the focus change alone and logs a warning.
		/// </summary>
		public Func <KeyboardFocusBarrier, FrameworkElement, FrameworkElement, FrameworkElement>	FocusTargetSelector		{ get; set; }
		/// <summary>
		/// Given the chosen target that refused focus, it returns a replacement that _FocusFallback
		/// tries instead.
		/// </summary>
		public Func <KeyboardFocusBarrier, FrameworkElement, FrameworkElement>						FocusFallbackSelector	{ get; set; }

		/// <summary>
		/// Consulted only when the element to fall back to is null or not Focusable.
		/// </summary>
		public KeyboardFocusBarrierFallbackPolicy													FallbackPolicy			{ get; set; }
		
		private FrameworkElement																	_Element				= null;
		
		

		public KeyboardFocusBarrier (FrameworkElement element)
		{
			Element	= element;
		}
		
				
		~KeyboardFocusBarrier ()
		{
			// Clearing Element through its setter detaches the preview handler.
			Element			= null;
			FallbackPolicy	= KeyboardFocusBarrierFallbackPolicy.FirstFocusableChild;
		}
		
		public FrameworkElement	Element
		{
			get
			{
				return _Element;
			}
			set
			{
				// The old element is unsubscribed before the new one is subscribed, so a barrier
				// guards at most one element and swapping elements leaves no stale handler.
				if (_Element != null)
					_Element.PreviewGotKeyboardFocus -= _Element_PreviewGotKeyboardFocus;
				
				
				_Element	= value;


				if (_Element != null)
					_Element.PreviewGotKeyboardFocus += _Element_PreviewGotKeyboardFocus;
			}
		}
		
		
		public void	GiveFocus (FrameworkElement element)
		{
			if (element.IsLoaded)
			{
				// The current keyboard focus serves as the old element and is null when focus is
				// on something that is not a FrameworkElement.
				if (!_GiveFocusUsingContext (Keyboard.FocusedElement as FrameworkElement, element))
					Obbevik.Log ("_GiveFocusUsingContext returned 'false' for element: " + element);
			}
			else
			{
				// Declared before assignment so the lambda can remove itself, which makes the
				// deferred request run only on the first Loaded.
				RoutedEventHandler	giveFocusOnLoaded = null;
				
				giveFocusOnLoaded = (o, e) =>
				{
					if (!_GiveFocusUsingContext (Keyboard.FocusedElement as FrameworkElement, element))
						Obbevik.Log ("[On Loaded] _GiveFocusUsingContext returned 'false' for element: " + element);
					element.Loaded	-= giveFocusOnLoaded;
				};
				
				element.Loaded	+= giveFocusOnLoaded;
			}
		}
		
		
		private bool	_GiveFocusUsingContext (FrameworkElement oldFocusedElement, FrameworkElement newFocusedElement)
		{
			if (FocusTargetSelector == null)
			{
				Obbevik.Warning ("No FocusTargetSelector has been set.\nThe KeyboardFocusBarrier will have no effect...");

				return false;
			}


			FrameworkElement	targetElement;

			if ((targetElement = FocusTargetSelector (this, oldFocusedElement, newFocusedElement)) != null)
			{
				// Choosing the old element keeps focus in place, and this counts as success.
				if (targetElement == oldFocusedElement)
					return _FocusElementAndBeep (oldFocusedElement);
				
				if (targetElement.Focus ())
					return true;
				
				// The selector's answer replaces the target. Without a selector, _FocusFallback
				// retries the refused target itself, then applies FallbackPolicy if it is not
				// Focusable.
				if (FocusFallbackSelector != null)
					return _FocusFallback (FocusFallbackSelector.Invoke (this, targetElement), oldFocusedElement);

				return _FocusFallback (targetElement, oldFocusedElement);
			}
			else
			{
				Obbevik.Warning (
					"The FocusTargetSelector did return null (The barrier will have no effect).\n" +
					"If you want the keyboard focus to not move, just return the oldFocuedElement\n" +
					"(arg 2 of FocusTargetSelector).");

				return false;
			}
		}
		

		private void	_Element_PreviewGotKeyboardFocus (object sender, KeyboardFocusChangedEventArgs e)
		{
			FrameworkElement	oldFocus		= e.OldFocus as FrameworkElement;
			FrameworkElement	newFocusedElement	= e.NewFocus as FrameworkElement;
			
			if (FocusTargetSelector == null)
			{
				Obbevik.Warning ("No FocusTargetSelector has been set.\nThe KeyboardFocusBarrier will have no effect...");
				
				return;
			}
			
			
			FrameworkElement	targetElement;
			
			if ((targetElement = FocusTargetSelector (this, oldFocus, newFocusedElement)) != null)
			{
				// A target equal to the new focus means the change is allowed, and e stays
				// unhandled.
				if (targetElement == newFocusedElement)
					return;
				
				if (targetElement == oldFocus)
				{
					e.Handled	= _FocusElementAndBeep (oldFocus);
					
					return;
				}
				
				// Focusing another element from inside the preview handler redirects focus, and
				// marking e handled stops the original change.
				if (targetElement.Focus ())
				{
					e.Handled	= true;
					
					return;
				}
				
				if (FocusFallbackSelector != null)
					e.Handled = _FocusFallback (FocusFallbackSelector.Invoke (this, targetElement), oldFocus);
				else
					e.Handled = _FocusFallback (targetElement, oldFocus);
			}
			else
			{
				Obbevik.Warning (
					"The FocusTargetSelector did return null (The barrier will have no effect).\n" +
					"If you want the keyboard focus to not move, just return the oldFocuedElement\n" +
					"(arg 2 of FocusTargetSelector).");
			}
		}
		

		/// <summary>
		/// Focuses targetElement when it is Focusable. Otherwise LastFocusedElement refocuses the
		/// old element; FirstFocusableChild focuses a Focusable visual child, or the old element
		/// when the target is null or has no such child; DontZeFocuz returns false and leaves focus
		/// alone.
		/// </summary>
		private bool	_FocusFallback (FrameworkElement targetElement, FrameworkElement oldFocusedElement)
		{
			if (targetElement == null || targetElement.Focusable == false)
			{
				if (FallbackPolicy != KeyboardFocusBarrierFallbackPolicy.DontZeFocuz)
				{
					if (FallbackPolicy == KeyboardFocusBarrierFallbackPolicy.LastFocusedElement)
					{
						return _FocusElementAndBeep (oldFocusedElement);
					}
					else if (FallbackPolicy == KeyboardFocusBarrierFallbackPolicy.FirstFocusableChild)
					{
						if (targetElement == null)
						{
							Obbevik.Warning (
								"Target element is null and FallbackPolicy is: " + FallbackPolicy + "\n" +
								KeyboardFocusBarrierFallbackPolicy.LastFocusedElement + " will be use in stead...");
				
							return _FocusElementAndBeep (oldFocusedElement);
						}
					
						FrameworkElement subTargetElement;
						
						if ((subTargetElement = targetElement.GetVisualChildOfType <FrameworkElement> (el => el.Focusable)) != null)
						{
							if (!subTargetElement.Focus ())
								Obbevik.Warning ("subTargetElement refused the focus: " + subTargetElement);
								
							// Returns true even when the child refuses focus, so the preview
							// handler still marks the event handled.
							return true;
						}
						else
						{
							Obbevik.Warning (
								"Could not found a 'Focuable' child within target: " + targetElement + "\n" +
								KeyboardFocusBarrierFallbackPolicy.LastFocusedElement + " will be use in stead...");
						}

						return _FocusElementAndBeep (oldFocusedElement);
					}
					else
						Obbevik.Error ("Unmanaged Policy: " + FallbackPolicy);
				}
			}
			else
			{
				if (!targetElement.Focus ())
				{
					Obbevik.Warning ("Target element has 'Focusable' set to 'true', but setting the focus on it did failed ?!?...");

					return false;
				}
				else
					return true;
			}
			
			
			// Reached for DontZeFocuz and for policies with no branch of their own.
			return false;
		}


		private bool	_FocusElementAndBeep (FrameworkElement element)
		{
			// The element is null here when the old focus was missing or was not a
			// FrameworkElement.
			if (element != null)
			{
				if (!element.Focus ())
					Obbevik.Warning ("element refused the focus: " + element);
			}
			else
				Obbevik.Warning ("!!! element is not a FrameworkElement !!! Value: " + element);

			
			// Beeps at most once, and only while some non-modifier key is down. For example, Tab
			// pressed to move focus beeps, while a mouse click with only Ctrl held stays silent.
			foreach (Key key in Enum.GetValues (typeof (Key)))
			{
				if (!_NoSoundKeys.Contains (key) && Keyboard.IsKeyDown (key))
				{
					SystemSounds.Beep.Play	();
					
					break;
				}
			}

			// Always true, even if the element refused focus, so callers treat focus as kept.
			return true;
		}
		
		/// <summary>
		/// Modifier keys are excluded, so holding Ctrl, Shift, Alt or Windows alone never triggers
		/// the beep.
		/// </summary>
		private static Key [] _NoSoundKeys	=	{
													Key.None,
													Key.LeftCtrl, Key.RightCtrl,
													Key.LeftShift, Key.RightShift,
													Key.LeftAlt, Key.RightAlt,
													Key.LWin, Key.RWin,
												};
	}
	#endregion
}
