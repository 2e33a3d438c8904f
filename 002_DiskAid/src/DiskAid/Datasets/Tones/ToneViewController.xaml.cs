/*
 * Shows the device's ringtone tracks by setting up the shared media view controller base for the
 * ringtone kind and giving it this view's list.
 */
using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using NORSANEX.Data;
using DiskAid.Datasets.Medias;



namespace DiskAid.Datasets.Tones
{
    /// <summary>
    /// Interaction logic for ToneViewController.xaml
    /// </summary>
    public partial class ToneViewController : MediaKindViewController
    {
        public ToneViewController(iOSDevice device) : base(device, MediaTrack.Kind.KindRingtone, "SidebarTonesIcon")
        {
            InitializeComponent();
        }

        protected override NORSANEX.CSharp.Windows.Controls.ListView TracksListView { get { return _TonesListView; } }

        public override void WillBeDisplayedByMainWindowController()
        {

        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        public override void UpdateDisplay()
        {
            // Sends the current search filter text to the main window's search box before the
            // track list is refreshed.
            MainWindowController.SetSearchString(((DataFilterCriteria)_SearchDataFilterCriteria).ValueToTest as string);

            _RefreshTracks();
        }
    }
}
