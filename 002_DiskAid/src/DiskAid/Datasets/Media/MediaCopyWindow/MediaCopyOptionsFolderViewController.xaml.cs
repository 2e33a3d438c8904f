/*
 * Folder-destination page of the copy wizard. On first load it copies the two folder options into
 * the check boxes and immediately opens the folder browser. Later clicks write the boxes and the
 * chosen folder back into the shared MediaCopyOptions, and the buttons hand navigation to the page
 * controller.
 */
using NORSANEX;
using Externals.UICustom.DialogBox;
using DiskAid.Properties;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;

namespace DiskAid.Datasets.Media.MediaCopyWindow
{
    /// <summary>
    /// Interaction logic for MediaCopyOptionsFolderViewController.xaml
    /// </summary>
    public partial class MediaCopyOptionsFolderViewController : MediaCopyViewController
    {
        public MediaCopyOptionsFolderViewController(MediaCopyOptions options)
            : base(options)
        {
            this.Loaded += new RoutedEventHandler(_MediaCopyOptionsFolderView_OnLoaded);
            InitializeComponent();
        }

        private void _MediaCopyOptionsFolderView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Removing a new delegate works because delegates compare by target and method. It
            // makes this setup run only once, even if the control is loaded again.
            this.Loaded -= new RoutedEventHandler(_MediaCopyOptionsFolderView_OnLoaded);

            _ChecBoxOptionCreateArtistFolder.IsChecked = _Options.CreateArtistDirectories;
            _ChecBoxOptionCreateAlbumFolder.IsChecked = _Options.CreateAlbumDirectories;

            // Opens the folder browser as soon as the page appears, seeded with the current
            // FolderPath.
            _SelectFile(null, null);
        }

        private void _OptionClicked(object sender, RoutedEventArgs e)
        {
            _Options.CreateArtistDirectories = _ChecBoxOptionCreateArtistFolder.IsChecked.Value;
            _Options.CreateAlbumDirectories = _ChecBoxOptionCreateAlbumFolder.IsChecked.Value;
        }

        private void _SelectFile(object sender, RoutedEventArgs e)
        {
            string folderName;

            // Select the destination folder where to copy the tracks
            folderName = DialogBoxWindow.ShowFolderBrowserDialog(_Options.FolderPath, null);

            // A null result from the dialog keeps the previous path, and the text block is
            // refreshed either way.
            if (folderName != null)
                _Options.FolderPath = folderName;

            _TextBlockDestinationFolder.Text = _Options.FolderPath;
        }


        private void _Button_Cancel(object sender, RoutedEventArgs e)
        {
            // Navigation is passed to the page controller with a null argument, as in the other
            // two buttons.
            this.MediaCopyPageController.MediaCopyStop(null);
        }

        private void _Button_Previous(object sender, RoutedEventArgs e)
        {
            this.MediaCopyPageController.MediaCopyPrevious(null);
        }

        private void _Button_Next(object sender, RoutedEventArgs e)
        {
            this.MediaCopyPageController.MediaCopyNext(null);
        }
    }
}
