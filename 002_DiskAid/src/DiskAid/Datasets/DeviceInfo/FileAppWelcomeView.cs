/*
 * A user control whose close button does nothing itself but calls the OnCloseButtonClicked
 * callback its host assigns. If no callback is set, a click only reports an error through
 * Obbevik.Error and returns.
 */
#pragma warning disable 1591

namespace DiskAid.Datasets.DeviceInfo {
    /// <summary>
    /// FileAppWelcomeView
    /// </summary>
    public partial class FileAppWelcomeView : System.Windows.Controls.UserControl {

        /// <summary>
        /// OnCloseButtonClicked
        /// </summary>
        public System.Action OnCloseButtonClicked { get; set; }

        /// <summary>
        /// FileAppWelcomeView
        /// </summary>
        public FileAppWelcomeView() {
            this.InitializeComponent();
        }

        private void _Button_Click(object sender, System.Windows.RoutedEventArgs e) {
            // Checked first because invoking a null Action would throw NullReferenceException.
            if (this.OnCloseButtonClicked == null) {
                NORSANEX.Debugging.Obbevik.Error("OnCloseButtonClicked must be set in order for the close button to do something");
                return;
            }
            this.OnCloseButtonClicked();
        }
    }
}
#pragma warning restore 1591
