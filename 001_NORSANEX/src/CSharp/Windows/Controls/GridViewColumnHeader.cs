/*
 * Extends the WPF GridView column header with two bool dependency properties: IsActive, false by
 * default, and ShowsMouseVisualFeedback, true by default. Both can be set, bound and styled; no
 * code in this class reads either one.
 */
using System.Windows;

// ---
using Button	= System.Windows.Controls.Button;
using Control	= System.Windows.Controls.Control;

namespace NORSANEX.CSharp.Windows.Controls
{
	public class GridViewColumnHeader : System.Windows.Controls.GridViewColumnHeader
	{
		#region - IsActive DependencyProperty //
		/// <summary>
		/// The owner type is this subclass, so the property exists only on this header class, not
		/// on the base WPF one.
		/// </summary>
		public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(GridViewColumnHeader), new PropertyMetadata(false));
		public bool IsActive
		{
			get
			{
				return((bool)GetValue(IsActiveProperty));
			}
			set
			{
				SetValue(IsActiveProperty, value);
			}
		}
		#endregion

		#region - ShowsMouseVisualFeedback DependencyProperty //
		public static readonly DependencyProperty ShowsMouseVisualFeedbackProperty = DependencyProperty.Register("ShowsMouseVisualFeedback", typeof(bool), typeof(GridViewColumnHeader), new PropertyMetadata(true));
		public bool ShowsMouseVisualFeedback
		{
			get
			{
				return((bool)GetValue(ShowsMouseVisualFeedbackProperty));
			}
			set
			{
				SetValue(ShowsMouseVisualFeedbackProperty, value);
			}
		}
		#endregion

	}
}
