/*
 * Defines a RadioButton used as one segment of a segmented control, with a SegmentStyle dependency
 * property that marks it as the first, middle or last segment.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace NORSANEX.UICustom
{
    /// <summary>
    /// Interaction logic for SegmentedControlButton.xaml
    /// </summary>
    public partial class SegmentedControlButton : RadioButton
    {
        public enum SegmentStyles
        {
            First,
            Middle,
            Last
        }

		public SegmentStyles SegmentStyle {
			get { return (SegmentStyles)GetValue(SegmentStyleProperty); } 
			set { SetValue (SegmentStyleProperty, value); }
		}

		/// <summary>
		/// Registered with a default of Middle, so a button that never sets SegmentStyle counts as
		/// a middle segment.
		/// </summary>
		public static readonly DependencyProperty SegmentStyleProperty =
			DependencyProperty.Register("SegmentStyle", typeof(SegmentStyles), typeof(SegmentedControlButton),
			new PropertyMetadata(SegmentStyles.Middle));

		public SegmentedControlButton ()
		{
			InitializeComponent ();
		}
    }
}
