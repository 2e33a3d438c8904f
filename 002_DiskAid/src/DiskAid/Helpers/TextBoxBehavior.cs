/*
 * Gives a TextBox an attached bool option that selects all of its text whenever it gets keyboard
 * focus. Setting the option true hooks a focus handler and a mouse-press handler, and setting it
 * false unhooks both. A press on an unfocused box focuses it and marks the press handled, so the
 * box's own press handling can't move the caret and undo the selection.
 */
using System.Windows;

using System.Windows.Controls;
using System.Windows.Input;

using NORSANEX.Extensions;

namespace DiskAid.Helpers
{
	public class TextBoxBehavior : DependencyObject
	{
		public static readonly DependencyProperty AutoSelectOnFocusProperty =
			DependencyProperty.RegisterAttached("AutoSelectOnFocus", typeof(bool), typeof(TextBoxBehavior), new PropertyMetadata(false, _AutoSelectOnFocusPropertyChanged));


		private static void _AutoSelectOnFocusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Only TextBox targets are wired; the option does nothing on any other object.
			if (d is TextBox)
			{
				TextBox textBox = d as TextBox;

				if ((bool?)e.NewValue == true)
				{
					textBox.GotKeyboardFocus += _OnKeyboardFocusSelectText;
					textBox.PreviewMouseLeftButtonDown += _OnMouseLeftButtonDown;
				}
				else
				{
					textBox.GotKeyboardFocus -= _OnKeyboardFocusSelectText;
					textBox.PreviewMouseLeftButtonDown -= _OnMouseLeftButtonDown;
				}
			}
		}


		private static void _OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if(!(e.OriginalSource is DependencyObject))
				return;

			// The source may be an element inside the TextBox, so the TextBox is looked up from
			// it.
			var textBox = (e.OriginalSource as DependencyObject).GetVisualAncestorOfType<TextBox>();

			// Only a press on an unfocused box is taken over; presses in an already focused box
			// behave normally, so the caret can still be placed.
			if(textBox != null && !textBox.IsKeyboardFocusWithin)
			{
				textBox.Focus();
				e.Handled = true;
			}
		}


		private static void _OnKeyboardFocusSelectText(object sender, KeyboardFocusChangedEventArgs e)
		{
			TextBox textBox  = e.OriginalSource as TextBox;

			if (textBox != null)
				textBox.SelectAll();
		}


		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = false)]
		public static bool GetAutoSelectOnFocus(DependencyObject obj)
		{
			return (bool)obj.GetValue(AutoSelectOnFocusProperty);
		}


		public static void SetAutoSelectOnFocus(DependencyObject obj, bool value)
		{
			obj.SetValue(AutoSelectOnFocusProperty, value);
		}
	}
}
