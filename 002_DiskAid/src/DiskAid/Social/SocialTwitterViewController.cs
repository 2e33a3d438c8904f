/*
 * A user control whose two button handlers each look up a localized string by key and pass it to
 * the application's link opener, one to visit, one to share.
 */
using System.Windows;
using System.Windows.Controls;

namespace DiskAid.Social {
	public partial class SocialTwitterViewController: UserControl {
		public SocialTwitterViewController() {
			this.InitializeComponent();
		}

		private void _OnVisitButtonClicked(object sender, RoutedEventArgs e) {
			NORSANEX.CSharp.Windows.Application.OpenLink(NORSANEX.Helpers.L10N.Localize("URLTwitterVisit"));
		}
		private void _OnShareButtonClicked(object sender, RoutedEventArgs e) {
			NORSANEX.CSharp.Windows.Application.OpenLink(NORSANEX.Helpers.L10N.Localize("URLTwitterShare"));
		}
	}
}
