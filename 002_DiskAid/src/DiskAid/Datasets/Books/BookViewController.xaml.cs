using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using NORSANEX.Data;
using DiskAid;
using DiskAid.Datasets;
using DiskAid.Datasets.Medias;

namespace DiskAid.Datasets.Books
{
	/// <summary>
	///	The view controller for the books of a device; it passes its search
	///	text on to the main window when its display is updated.
	/// </summary>
	public partial class BookViewController : MediaKindViewController
	{
        public BookViewController(iOSDevice device) : base(device, MediaTrack.Kind.KindBook, "SidebariBooksIcon")
        {
            this.InitializeComponent();
        }

        protected override NORSANEX.CSharp.Windows.Controls.ListView TracksListView { get { return _BooksListView; } }

        public override void WillBeDisplayedByMainWindowController()
        {
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        /// <summary>
        /// The search text is read from the filter criteria. A ValueToTest that is not a string is
        /// passed as null.
        /// </summary>
        public override void UpdateDisplay()
        {
            MainWindowController.SetSearchString(((DataFilterCriteria)_SearchDataFilterCriteria).ValueToTest as string);

            _RefreshTracks();
        }
     }
}
