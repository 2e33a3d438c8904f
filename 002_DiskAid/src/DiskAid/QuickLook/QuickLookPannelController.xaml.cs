/*
 * Shows a window that previews one file, choosing one of three preview controls by the type the
 * shared FileType singleton reports for the path. The path-less constructor only builds the XAML
 * layout. The path overload runs it first, then fills and shows exactly one control and leaves the
 * other two as the layout set them.
 */
namespace DiskAid.QuickLook
{
    using NORSANEX;
    using NORSANEX.Debugging;
    using NORSANEX.Helpers;

    using Externals;
    using Externals.Datasets.Storage;
    using Externals.Helpers;

    using System.Windows;
    using System.Windows.Controls;
    using Windows = NORSANEX.CSharp.Windows;
    using Helpers = Externals.Helpers;

    public partial class QuickLookPannelController : Window
    {
        // *********************************************************************
        // Constructors 
        // *********************************************************************
        public QuickLookPannelController()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Previews the file at path: an image in the image view, audio or video in the media view,
        /// any other file in the browser. Only that view is shown.
        /// </summary>
        public QuickLookPannelController(string path) : this()
        {
            this.Title = System.IO.Path.GetFileName(path);
            // Image, Audio and Video are the only types with their own control, so folders,
            // documents and unknown types all fall through to the browser case.
            switch (Singleton<NORSANEX.FS.FileType>.Instance.GetTypeOfFile(path))
            {
                case NORSANEX.FS.FileType.Type.Image:
                    // The path is turned into a Uri, so it must be absolute: a relative path makes
                    // the Uri constructor throw before any view is shown.
                    _ImagePreview.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(path));
                    _ImagePreview.Visibility = Visibility.Visible;
                    break;
                case NORSANEX.FS.FileType.Type.Audio:
                case NORSANEX.FS.FileType.Type.Video:
                    _MediaPreview.Source = new System.Uri(path);
                    _MediaPreview.Visibility = Visibility.Visible;
                    break;
                default:
                    // The browser control is the fallback for every other type.
                    _BrowserPreview.Navigate(new System.Uri(path));
                    _BrowserPreview.Visibility = Visibility.Visible;
                    break;
            }
        }
    }
}
