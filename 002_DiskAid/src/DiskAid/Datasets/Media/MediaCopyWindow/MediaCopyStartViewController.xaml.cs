using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using NORSANEX;
using NORSANEX.Helpers;
using DiskAid.Properties;

namespace DiskAid.Datasets.Media.MediaCopyWindow
{
    /// <summary>
    /// Interaction logic for MediaCopyStartViewController.xaml: the first page of the media copy,
    /// where the destination (the iTunes library or a folder) and the tracks to copy (the
    /// selection, or kinds of the device's library) are chosen.
    /// </summary>
    public partial class MediaCopyStartViewController : MediaCopyViewController
    {
        /// <summary>
        /// Each library check box with the flag it stands for.
        /// </summary>
        private Dictionary<CheckBox, Settings.PreferenceMediaCopyType> _LibraryKindCheckBoxes;

        public MediaCopyStartViewController(MediaCopyOptions options)
            : base(options)
        {
            this.Loaded += new RoutedEventHandler(_MediaCopyStartView_OnLoaded);
            InitializeComponent();

            _LibraryKindCheckBoxes = new Dictionary<CheckBox, Settings.PreferenceMediaCopyType>
            {
                { _CheckBoxMusic,       Settings.PreferenceMediaCopyType.LibraryMusic },
                { _CheckBoxMusicVideos, Settings.PreferenceMediaCopyType.LibraryMusicVideos },
                { _CheckBoxMovies,      Settings.PreferenceMediaCopyType.LibraryMovies },
                { _CheckBoxTVShows,     Settings.PreferenceMediaCopyType.LibraryTVShows },
                { _CheckBoxPodcasts,    Settings.PreferenceMediaCopyType.LibraryPodcasts },
                { _CheckBoxiTunesU,     Settings.PreferenceMediaCopyType.LibraryiTunesU },
                { _CheckBoxAudioBooks,  Settings.PreferenceMediaCopyType.LibraryAudioBooks }
            };
        }

        /// <summary>
        /// Shows the stored choices, with the number of tracks of each kind. The track lists are
        /// filled by the load page before this page is shown.
        /// </summary>
        private void _MediaCopyStartView_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(_MediaCopyStartView_OnLoaded);

            _RadioButtonDestinationiTunes.IsChecked = _Options.Destination == Settings.PreferenceMediaCopyDestination.iTunes;
            _RadioButtonDestinationFolder.IsChecked = _Options.Destination == Settings.PreferenceMediaCopyDestination.Folder;

            _CheckBoxMusic.Content       = _LabelWithCount("SidebarSongsLabel", _Options.Songs);
            _CheckBoxMusicVideos.Content = _LabelWithCount("SidebarMusicVideosLabel", _Options.MusicVideos);
            _CheckBoxMovies.Content      = _LabelWithCount("SidebarMoviesLabel", _Options.Movies);
            _CheckBoxTVShows.Content     = _LabelWithCount("SidebarTVShowsLabel", _Options.TVShows);
            _CheckBoxPodcasts.Content    = _LabelWithCount("SidebarPodcastsSectionLabel", _Options.Podcasts);
            _CheckBoxiTunesU.Content     = _LabelWithCount("SidebariTunesUSectionLabel", _Options.ITunesU);
            _CheckBoxAudioBooks.Content  = _LabelWithCount("SidebarAudioBooksLabel", _Options.AudioBooks);
            _RadioButtonSelection.Content = _LabelWithCount("ButtonSelectedItems", _Options.SelectedItems);

            foreach (var checkBox in _LibraryKindCheckBoxes)
                checkBox.Key.IsChecked = _Options.Type.HasFlag(checkBox.Value);

            // The selection can only be chosen when there is one.
            _RadioButtonSelection.IsEnabled = _Options.SelectedItems.Count > 0;
            _RadioButtonSelection.IsChecked = _Options.SelectedItems.Count > 0 && _Options.Type.HasFlag(Settings.PreferenceMediaCopyType.Selection);
            _RadioButtonLibrary.IsChecked = _RadioButtonSelection.IsChecked != true;

            UpdateDisplay();
        }

        private static string _LabelWithCount(string labelL10NKey, List<MediaTrack> tracks)
        {
            return L10N.Localize(labelL10NKey) + " (" + (tracks == null ? 0 : tracks.Count) + ")";
        }

        /// <summary>
        /// The number of tracks the choices make; Next needs at least one.
        /// </summary>
        protected override void UpdateDisplay()
        {
            _LibraryKindsPanel.IsEnabled = _RadioButtonLibrary.IsChecked == true;

            int tracksToCopy = _Options.totalTracksToCopy();
            _TextBlockTracksToCopy.Text = tracksToCopy.ToString();
            _ButtonNext.IsEnabled = tracksToCopy > 0;
        }

        /// <summary>
        /// Rebuilds the destination and the copy type from the controls on each click, so the
        /// options always match what is shown.
        /// </summary>
        private void _OptionClicked(object sender, RoutedEventArgs e)
        {
            _Options.Destination = _RadioButtonDestinationFolder.IsChecked == true ? Settings.PreferenceMediaCopyDestination.Folder : Settings.PreferenceMediaCopyDestination.iTunes;

            Settings.PreferenceMediaCopyType type = Settings.PreferenceMediaCopyType.Library;
            foreach (var checkBox in _LibraryKindCheckBoxes)
                if (checkBox.Key.IsChecked == true)
                    type |= checkBox.Value;

            // Selection wins over the library kinds when the tracks are built.
            if (_RadioButtonSelection.IsChecked == true)
                type |= Settings.PreferenceMediaCopyType.Selection;

            _Options.Type = type;

            UpdateDisplay();
        }

        private void _Button_Cancel(object sender, RoutedEventArgs e)
        {
            this.MediaCopyPageController.MediaCopyStop(null);
        }

        private void _Button_Next(object sender, RoutedEventArgs e)
        {
            this.MediaCopyPageController.MediaCopyNext(null);
        }
    }
}
