/*
 * A page of the media copy window that keeps the shared MediaCopyOptions through its base class.
 * Its cancel button asks the owning page controller to stop the copy.
 */
using System.Windows;
using System.Windows.Controls;

using DiskAid;
using NORSANEX;
using NORSANEX.Debugging;
using DiskAid.CustomWindow;
using DiskAid.Datasets.Medias;



namespace DiskAid.Datasets.Media.MediaCopyWindow {
    /// <summary>
    /// MediaCopyLoadViewController.xaml
    /// </summary>
    public partial class MediaCopyLoadViewController : MediaCopyViewController {
        /// <summary>
        /// MediaCopyLoadViewController
        /// </summary>
        public MediaCopyLoadViewController(MediaCopyOptions options) : base(options) {
            InitializeComponent();
        }

        // ========= private function =========
        private void _Button_Cancel(object sender, RoutedEventArgs e) {
            // MediaCopyPageController is a settable base-class property. It must be assigned
            // before the first click, or this line throws NullReferenceException.
            this.MediaCopyPageController.MediaCopyStop(null);
        }
    }
}
