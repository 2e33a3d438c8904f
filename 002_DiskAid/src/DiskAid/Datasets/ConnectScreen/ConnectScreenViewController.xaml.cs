/*
 * Shows the USB connect screen as soon as the controller finishes initializing, and brings it back
 * whenever the user interaction view is asked to hide, so this controller always displays that
 * screen. The constructor passes null to the base device controller, and updating the display
 * clears the main window's search string.
 */
using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.ConnectScreen {
    public partial class ConnectScreenViewController : DeviceViewController {
        public ConnectScreenViewController() : base(null) {
            Initialized += _ConnectScreenViewController_Initialized;

            // The Initialized handler is attached before InitializeComponent so it runs when
            // component initialization completes.
            InitializeComponent();
        }   // Constructor

        #region Control events
        void _ConnectScreenViewController_Initialized(object sender, System.EventArgs e) {
            ShowUserInteractionScreenViewForScreenData(DiskAid.UserInteraction.UserInteractionManager.ScreenDataForUSBConnectScreen());

            // Detaching inside the handler makes the connect screen setup run once per instance.
            Initialized -= _ConnectScreenViewController_Initialized;
        }   // _ConnectScreenViewController_Initialized
        #endregion

        #region Device view controller life cycle
        public override void WillBeDisplayedByMainWindowController() {
        }   // WillBeDisplayedByMainWindowController

        public override void HasBeenDisplayedByMainWindowController() {
            base.HasBeenDisplayedByMainWindowController();
        }   // HasBeenDisplayedByMainWindowController

        public override void UpdateDisplay() {
            MainWindowController.SetSearchString("");
        }   // UpdateDisplay

        #region User interaction methods
        public override void HideUserInteractionScreenView() {
            // Instead of removing the interaction view, the connect screen data is shown again, so
            // this screen never ends up empty.
            ShowUserInteractionScreenViewForScreenData(DiskAid.UserInteraction.UserInteractionManager.ScreenDataForUSBConnectScreen());
        }   // HideUserInteractionScreenView
        #endregion
        #endregion
    }   // ConnectScreenViewController
}   // DiskAid.Datasets.ConnectScreen
