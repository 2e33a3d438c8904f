using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using NORSANEX.Data;
using NORSANEX.Debugging;
using DiskAid.Datasets.BaseClasses;



namespace DiskAid.Datasets.Tones
{
    /// <summary>
    /// Interaction logic for ToneViewController.xaml
    /// </summary>
    public partial class ToneViewController : iOSDeviceViewController
    {
        public ToneViewController(iOSDevice device) : base(device)
        {
            InitializeComponent();
        }

        public override void WillBeDisplayedByMainWindowController()
        {

        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        public override void UpdateDisplay()
        {
            // Copies the current filter value into the main window's search field so the two
            // match. A value that isn't a string is passed as null.
            MainWindowController.SetSearchString(((DataFilterCriteria)_SearchDataFilterCriteria).ValueToTest as string);
        }
    }
}
