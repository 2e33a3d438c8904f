/*
 * Draws a chat bubble from nine slice images whose names depend on the message direction and kind,
 * and switches its middle column between auto and star sizing depending on how wide the text would
 * be on one line. _UpdateBubbleImages writes the nine plain string dependency properties. It runs
 * once from the constructor and again from the change callback that Received and MessageKind
 * share. The width rule is attached to the main grid's ActualWidth only between Loaded and
 * Unloaded, so resizing has no effect before the control is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Externals.Helpers;
using NORSANEX.Extensions;

namespace DiskAid.Datasets.Messages {
	/// <summary>
	/// Interaction logic for MessageBubble.xaml
	/// </summary>
	public partial class MessageBubble : UserControl {

		public MessageBubble() {
			// Runs before InitializeComponent, so the slice names already hold the values for the
			// defaults (Received false, default MessageKind) when the XAML-defined content is
			// built.
			this._UpdateBubbleImages();
			InitializeComponent();
			
			//Bug fix to insure good bubble sizing
			System.ComponentModel.DependencyPropertyDescriptor _DependencyPropertyDescriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualWidthProperty, typeof(FrameworkElement));
			// Picks Auto when the one-line bubble width is below 80% of the grid width, and Star
			// otherwise, so the column takes its share of the space instead of growing with the
			// text. Example: a grid 500 wide gives a threshold of 400; text measuring 300 becomes
			// 334 and gets Auto, while text measuring 380 becomes 414 and gets Star. The unit
			// checks mean Width is written only when the unit actually changes.
			EventHandler _ActualWidthChanged = (object o, EventArgs e) => {
				if (this._BubbleWidthForCurrentText() < ((o as FrameworkElement).ActualWidth * 0.8)) {
					if (this._BubbleCenterColumnDefinition.Width.GridUnitType != GridUnitType.Auto) {
						this._BubbleCenterColumnDefinition.Width = new GridLength(1, GridUnitType.Auto);
					}
				} else {
					if (this._BubbleCenterColumnDefinition.Width.GridUnitType != GridUnitType.Star) {
						this._BubbleCenterColumnDefinition.Width = new GridLength(1, GridUnitType.Star);
					}
				}
			};
			this.Loaded += (object s, RoutedEventArgs e) => {
				_DependencyPropertyDescriptor.AddValueChanged(this._MainGrid, _ActualWidthChanged);
				// Applies the right unit for the width the grid already has, because the
				// value-changed handler fires only on later width changes.
				_ActualWidthChanged(this._MainGrid, EventArgs.Empty);
			};
			this.Unloaded += (object s, RoutedEventArgs e) => {
				// Pairs with AddValueChanged on Loaded. Without it, the descriptor-level
				// registration would keep the handler, and through the closure this control, after
				// the control leaves the tree.
				_DependencyPropertyDescriptor.RemoveValueChanged(this._MainGrid, _ActualWidthChanged);
			};
		}
		
		double _BubbleWidthForCurrentText()
		{
			// Measures Text with no width limit, using a Typeface built from the content
			// TextBlock's family, style, weight and stretch plus its font size, then adds a fixed
			// 34 (14 + 20) to the measured width. Example: text measuring 120 wide yields 154.
			return this.Text.SizeConstrainedToWidth(double.PositiveInfinity, new System.Windows.Media.Typeface(this._ContentTextBlock.FontFamily, this._ContentTextBlock.FontStyle, this._ContentTextBlock.FontWeight, this._ContentTextBlock.FontStretch), this._ContentTextBlock.FontSize).Width + 14 + 20;
		}

		/// <summary>
		/// Any Received change re-picks all nine slice images.
		/// </summary>
		public Boolean Received {
			get { return (Boolean)GetValue(ReceivedProperty); }
			set { SetValue(ReceivedProperty, value); }
		}

		/// <summary>
		/// Registers _MessageKindChanged as its callback, the same one MessageKindProperty uses, so
		/// both properties lead to one selection routine.
		/// </summary>
		public static readonly DependencyProperty ReceivedProperty =
			DependencyProperty.Register("Received", typeof(Boolean), typeof(MessageBubble), new PropertyMetadata(false, new PropertyChangedCallback(_MessageKindChanged)));

		public NORSANEX.Message.Kind MessageKind {
			get { return (NORSANEX.Message.Kind)GetValue(MessageKindProperty); }
			set { SetValue(MessageKindProperty, value); }
		}
		
		public static readonly DependencyProperty MessageKindProperty =
			DependencyProperty.Register("MessageKind", typeof(NORSANEX.Message.Kind), typeof(MessageBubble), new PropertyMetadata(default(NORSANEX.Message.Kind), new PropertyChangedCallback(_MessageKindChanged)));

		/// <summary>
		/// The cast holds because this callback is registered only on properties owned by
		/// MessageBubble.
		/// </summary>
		static void _MessageKindChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((MessageBubble)obj)._UpdateBubbleImages();
		}

		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Has no change callback; the width rule reads it only when the width handler runs, on
		/// Loaded or on a grid width change.
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		/// <summary>
		/// Each of the nine slice names defaults to null and is overwritten whenever Received or
		/// MessageKind changes, so a value set from outside lasts only until the next such change.
		/// </summary>
		public string TopLeftImageNamed {
			get { return (string)GetValue(TopLeftImageNamedProperty); }
			set { SetValue(TopLeftImageNamedProperty, value); }
		}

		public static readonly DependencyProperty TopLeftImageNamedProperty =
			DependencyProperty.Register("TopLeftImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string TopCenterImageNamed {
			get { return (string)GetValue(TopCenterImageNamedProperty); }
			set { SetValue(TopCenterImageNamedProperty, value); }
		}

		public static readonly DependencyProperty TopCenterImageNamedProperty =
			DependencyProperty.Register("TopCenterImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string TopRightImageNamed {
			get { return (string)GetValue(TopRightImageNamedProperty); }
			set { SetValue(TopRightImageNamedProperty, value); }
		}

		public static readonly DependencyProperty TopRightImageNamedProperty =
			DependencyProperty.Register("TopRightImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string MiddleLeftImageNamed {
			get { return (string)GetValue(MiddleLeftImageNamedProperty); }
			set { SetValue(MiddleLeftImageNamedProperty, value); }
		}

		public static readonly DependencyProperty MiddleLeftImageNamedProperty =
			DependencyProperty.Register("MiddleLeftImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string MiddleCenterImageNamed {
			get { return (string)GetValue(MiddleCenterImageNamedProperty); }
			set { SetValue(MiddleCenterImageNamedProperty, value); }
		}

		public static readonly DependencyProperty MiddleCenterImageNamedProperty =
			DependencyProperty.Register("MiddleCenterImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string MiddleRightImageNamed {
			get { return (string)GetValue(MiddleRightImageNamedProperty); }
			set { SetValue(MiddleRightImageNamedProperty, value); }
		}

		public static readonly DependencyProperty MiddleRightImageNamedProperty =
			DependencyProperty.Register("MiddleRightImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string BottomLeftImageNamed {
			get { return (string)GetValue(BottomLeftImageNamedProperty); }
			set { SetValue(BottomLeftImageNamedProperty, value); }
		}

		public static readonly DependencyProperty BottomLeftImageNamedProperty =
			DependencyProperty.Register("BottomLeftImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string BottomCenterImageNamed {
			get { return (string)GetValue(BottomCenterImageNamedProperty); }
			set { SetValue(BottomCenterImageNamedProperty, value); }
		}

		public static readonly DependencyProperty BottomCenterImageNamedProperty =
			DependencyProperty.Register("BottomCenterImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		public string BottomRightImageNamed {
			get { return (string)GetValue(BottomRightImageNamedProperty); }
			set { SetValue(BottomRightImageNamedProperty, value); }
		}

		public static readonly DependencyProperty BottomRightImageNamedProperty =
			DependencyProperty.Register("BottomRightImageNamed", typeof(string), typeof(MessageBubble), new PropertyMetadata(null));

		void _UpdateBubbleImages() {
			// Received takes precedence over kind: every received bubble is grey, whatever its
			// MessageKind.
			if (this.Received) {
				this.TopLeftImageNamed = "top_left_grey";
				this.TopCenterImageNamed = "top_center_grey";
				this.TopRightImageNamed = "top_right_grey";
				this.MiddleLeftImageNamed = "middle_left_grey";
				this.MiddleCenterImageNamed = "middle_center_grey";
				this.MiddleRightImageNamed = "middle_right_grey";
				this.BottomLeftImageNamed = "bottom_left_grey";
				this.BottomCenterImageNamed = "bottom_center_grey";
				this.BottomRightImageNamed = "bottom_right_grey";
			} else {
				// MMS maps to blue, and SMS and iMessage both map to green. Any other kind matches
				// no case and leaves all nine names as they were, which is null if they were never
				// set.
				switch (this.MessageKind) {
				case NORSANEX.Message.Kind.KindMMS:
					this.TopLeftImageNamed = "top_left_blue";
					this.TopCenterImageNamed = "top_center_blue";
					this.TopRightImageNamed = "top_right_blue";
					this.MiddleLeftImageNamed = "middle_left_blue";
					this.MiddleCenterImageNamed = "middle_center_blue";
					this.MiddleRightImageNamed = "middle_right_blue";
					this.BottomLeftImageNamed = "bottom_left_blue";
					this.BottomCenterImageNamed = "bottom_center_blue";
					this.BottomRightImageNamed = "bottom_right_blue";
					break;
				case NORSANEX.Message.Kind.KindSMS:
				case NORSANEX.Message.Kind.KindiMessage:
					this.TopLeftImageNamed = "top_left_green";
					this.TopCenterImageNamed = "top_center_green";
					this.TopRightImageNamed = "top_right_green";
					this.MiddleLeftImageNamed = "middle_left_green";
					this.MiddleCenterImageNamed = "middle_center_green";
					this.MiddleRightImageNamed = "middle_right_green";
					this.BottomLeftImageNamed = "bottom_left_green";
					this.BottomCenterImageNamed = "bottom_center_green";
					this.BottomRightImageNamed = "bottom_right_green";
					break;
				}
			}
		}
	}
}
