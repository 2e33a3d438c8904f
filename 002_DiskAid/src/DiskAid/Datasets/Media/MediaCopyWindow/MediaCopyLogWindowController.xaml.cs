/*
 * A window that lists the tracks in MediaCopyOptions.ProcessedTracks and lets the user filter them
 * by copy status or export them to a file. Initialize must run before the window is shown: it
 * stores the options and operation, takes the collection's default view, builds the XAML and binds
 * the list to that view. The four toggle buttons act as a single choice; each one swaps the view's
 * filter predicate and refreshes the view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

using NORSANEX;
using DiskAid;
using Externals.UICustom.DialogBox;

namespace DiskAid.Datasets.Media.MediaCopyWindow {
    /// <summary>
    /// MediaCopyLogWindowController
    /// </summary>
    public partial class MediaCopyLogWindowController : Window {

        /// <summary>
        /// ListView CollectionView
        /// </summary>
        public ListCollectionView ListViewLogCollectionView { get; private set; }


        private MediaCopyOptions _Options;
        private MediaOperationCopyToComputer _Operation;

        /// <summary>
        /// Empty CTOR following MVC pattern, unfortunately need to have one for the WPF designer
        /// </summary>
        public MediaCopyLogWindowController() { 
        }
         
        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize(MediaCopyOptions options, MediaOperationCopyToComputer operation) {
            _Options = options;
            _Operation = operation;
            // GetDefaultView returns the same view for the same collection, so a Filter set here
            // also applies to other controls bound to ProcessedTracks through the default view.
            ListViewLogCollectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(_Options.ProcessedTracks) as ListCollectionView;

            // InitializeComponent runs here rather than in the empty constructor, so _ListViewLog
            // exists only after Initialize.
            InitializeComponent();
            _ListViewLog.ItemsSource = ListViewLogCollectionView;
        }

        // event handlers
        private void _Window_OnLoaded(object sender, RoutedEventArgs e) {
            // On load the All toggle starts selected, so every processed track is shown.
            _ToggleButtonAll.IsChecked = true;
            ListViewLogCollectionView.Filter = _PredicateFilterAll;
            ListViewLogCollectionView.Refresh();
        }

        void _ButtonExportClick(object sender, RoutedEventArgs e) {
            // The default name is a fixed prefix plus today's date in yyyy-MM-dd form; the
            // extension is passed to the dialog separately.
            String defaultFilename = "DiskAid-MediaCopy-" + System.DateTime.Now.ToString("yyyy-MM-dd"); 
            string filePath = Externals.UICustom.DialogBox.DialogBoxWindow.ShowSaveDialog(null, defaultFilename, ".txt", "Text Files(*.txt)|*.txt|Comma Delimited(*.csv)|*.csv"); 
            if (filePath != null) {
                _Operation.exportProcessedTracks(filePath);
            }
        }

        private void _ToggleButtonClick(object sender, RoutedEventArgs e) {
            ToggleButton fromToggleButton = sender as ToggleButton;
            // Clicking a toggle that is already checked would uncheck it, so it is forced back on;
            // a click never leaves all four toggles cleared.
            fromToggleButton.IsChecked = true;

            // Buttons are matched by their XAML name. A toggle that matches none stays checked but
            // keeps the current filter.
            if (fromToggleButton.Name == "_ToggleButtonAll") {
                _ToggleButtonCopied.IsChecked = false;
                _ToggleButtonDuplicate.IsChecked = false;
                _ToggleButtonError.IsChecked = false;
                ListViewLogCollectionView.Filter = _PredicateFilterAll;
            }
            else if (fromToggleButton.Name == "_ToggleButtonCopied") {
                _ToggleButtonAll.IsChecked = false;
                _ToggleButtonDuplicate.IsChecked = false;
                _ToggleButtonError.IsChecked = false;
                ListViewLogCollectionView.Filter = _PredicateFilterCopied;
            }
            else if (fromToggleButton.Name == "_ToggleButtonDuplicate") {
                _ToggleButtonCopied.IsChecked = false;
                _ToggleButtonAll.IsChecked = false;
                _ToggleButtonError.IsChecked = false;
                ListViewLogCollectionView.Filter = _PredicateFilterDuplicate;
            }
            else if (fromToggleButton.Name == "_ToggleButtonError") {
                _ToggleButtonCopied.IsChecked = false;
                _ToggleButtonDuplicate.IsChecked = false;
                _ToggleButtonAll.IsChecked = false;
                ListViewLogCollectionView.Filter = _PredicateFilterError;
            }

            // Refresh re-runs the predicate over every item so the list shows the new selection.
            ListViewLogCollectionView.Refresh();

        }
        
        private bool _PredicateFilterAll(Object item) {
            return true;
        }

        private bool _PredicateFilterCopied(Object item) {
            // Each item is cast to MediaTrack and kept only when its CopiedStatus is Copied. The
            // Duplicate and Error predicates differ only in the status they compare.
            MediaTrack item2 = item as MediaTrack;
            return item2.CopiedStatus == MediaTrack.CopyStatus.CopyStatusCopied;
        }

        private bool _PredicateFilterDuplicate(Object item) {
            MediaTrack item2 = item as MediaTrack;
            return item2.CopiedStatus == MediaTrack.CopyStatus.CopyStatusDuplicate;
        }

        private bool _PredicateFilterError(Object item) {
            MediaTrack item2 = item as MediaTrack;
            return item2.CopiedStatus == MediaTrack.CopyStatus.CopyStatusError;
        }
    }
}
