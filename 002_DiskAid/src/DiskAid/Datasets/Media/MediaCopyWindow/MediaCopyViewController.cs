/*
 * Base class for the pages of the media copy window. Each page keeps the MediaCopyOptions given to
 * its constructor and reaches the controlling MediaCopyPageController through a property that is
 * set after construction. UpdateDisplay is an empty virtual hook that subclasses override.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;
using NORSANEX.Debugging;
using Externals.UICustom.DialogBox;

using DiskAid;
using DiskAid.CustomWindow;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.Medias;

namespace DiskAid.Datasets.Media.MediaCopyWindow {
    /// <summary>
    /// MediaCopyViewController
    /// </summary>
    public class MediaCopyViewController : Page {

        /// <summary>
        /// MediaCopyPageController
        /// </summary>
        public MediaCopyPageController MediaCopyPageController { get; set; }

        /// <summary>
        /// These protected button fields are for subclasses; this class never assigns them.
        /// </summary>
        protected Button _CloseButton;
        protected Button _PreviousButton;
        protected Button _NextButton;
        protected MediaCopyOptions _Options;

        /// <summary>
        /// MediaCopyViewController
        /// </summary>
        public MediaCopyViewController(MediaCopyOptions options) {
            _Options = options;
        }

        /// <summary>
        /// UpdateDisplay, virtual function
        /// </summary>
        protected virtual void UpdateDisplay() {
            // Subclass should implement it.
        }
    }
}
