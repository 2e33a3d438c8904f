/*
 * Attached property that, when set to true on a Frame, hooks its Navigated event so the journal
 * entry for the page just left is dropped after each navigation. Setting it to anything else
 * unhooks the handler, and other element types are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace DiskAid.Helpers {
	public static class FrameBehavior {
		public static readonly DependencyProperty DisableNavigationProperty =
		DependencyProperty.RegisterAttached("DisableNavigation",
		typeof(bool), typeof(FrameBehavior), new PropertyMetadata(false, (DependencyObject o, DependencyPropertyChangedEventArgs e) => {
			Frame frame = o as Frame;
			if (frame == null) return;
			try {
				bool? newValue = e.NewValue as bool?;
				if (newValue != null && ((bool)newValue) == true)
					frame.Navigated += _OnFrameNavigated;
				else
					frame.Navigated -= _OnFrameNavigated;
			} catch { }
		}));

		private static void _OnFrameNavigated(object sender, NavigationEventArgs e) {
			Frame frame = sender as Frame;
			if (frame == null) return;
			try {
				// After navigation the newest back entry is the page left behind, so removing it
				// keeps back navigation from returning there.
				frame.NavigationService.RemoveBackEntry();
			} catch { }
		}
		
		public static bool GetDisableNavigation(DependencyObject o) {
			return (bool)o.GetValue(DisableNavigationProperty);
		}
		
		public static void SetDisableNavigation(DependencyObject o, bool value) {
			o.SetValue(DisableNavigationProperty, value);
		}
	}
}
