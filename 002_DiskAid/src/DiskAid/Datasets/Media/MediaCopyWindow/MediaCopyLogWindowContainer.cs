/*
 * Hosts MediaCopyLogWindowController in a resizable custom window centred on its owner. The
 * constructor hands the options and copy operation to the controller's Initialize before its own
 * InitializeComponent runs, so the log list is already bound when the window appears.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;
using DiskAid;
using DiskAid.CustomWindow;
using DiskAid.Datasets.Medias;

namespace DiskAid.Datasets.Media.MediaCopyWindow {    
    /// <summary>
    /// MediaCopyLogWindowContainer
    /// </summary>
    public class MediaCopyLogWindowContainer : GenericCustomWindowContainer<MediaCopyLogWindowController> {
        /// <summary>
        /// MediaCopyLogWindowContainer
        /// </summary>
        public MediaCopyLogWindowContainer(MediaCopyOptions options, MediaOperationCopyToComputer operation) {
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.AllowResize = true;

            this.WindowController.Initialize(options, operation);
            
            this.Loaded += _OnLoaded;
            InitializeComponent();
        }

        void _OnLoaded(object sender, RoutedEventArgs e) {
            // The handler unsubscribes itself, so it runs for the first Loaded event only and does
            // nothing else.
            this.Loaded -= _OnLoaded;
        }
   }
}
