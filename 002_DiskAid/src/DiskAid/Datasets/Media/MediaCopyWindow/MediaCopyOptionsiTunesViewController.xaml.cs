/*
 * iTunes-destination page of the copy wizard. On first load it counts how many tracks the current
 * type flags select and how many of those are already in iTunes. It stores the second count in the
 * shared options and shows both counts plus their difference. It also sets the import check boxes
 * from the saved ITunesImportOptions flags. Check box clicks rebuild those flags, and the three
 * buttons hand navigation to the page controller.
 */
using NORSANEX;
using Externals.UICustom.DialogBox;
using DiskAid.Properties;
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;

namespace DiskAid.Datasets.Media.MediaCopyWindow
{
    /// <summary>
    /// Interaction logic for MediaCopyOptionsiTunesViewController.xaml
    /// </summary>
    public partial class MediaCopyOptionsiTunesViewController : MediaCopyViewController
    {
        public MediaCopyOptionsiTunesViewController(MediaCopyOptions options)
            : base(options)
        {
            this.Loaded += new RoutedEventHandler(_MediaCopyOptionsFolderView_OnLoaded);
            InitializeComponent();
        }

        private void _MediaCopyOptionsFolderView_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(_MediaCopyOptionsFolderView_OnLoaded);

            long totalSelectedTrackNumber = 0;

            // The count lives on the shared options object, so it is reset before counting;
            // otherwise a second instance of this page would add to the earlier total.
            _Options.NumberOfSelectedTracksAlreadyIniTunes = 0;

            // The selection branch needs both a non-empty SelectedItems and the Selection flag. A
            // set flag with an empty selection falls through to the library counts below.
            if ((_Options.SelectedItems.Count > 0) && _Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.Selection))
            {
                // Here the total is just the selection size, and each selected track with the
                // already-in-iTunes status is counted.
                totalSelectedTrackNumber = (long)_Options.SelectedItems.Count;

                foreach (MediaTrack theTrack in _Options.SelectedItems)
                    if (theTrack.MediaTrackStatus == NORSANEX.MediaTrack.Status.StatusAlreadyIniTunes)
                        _Options.NumberOfSelectedTracksAlreadyIniTunes++;
            }
            else
            {
                // The total is the sum of the chosen category lists; for example, with Music and
                // Movies set, 10 songs and 5 movies give 15.
                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMusic))
                    totalSelectedTrackNumber += (long)_Options.Songs.Count;

                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMusicVideos))
                    totalSelectedTrackNumber += (long)_Options.MusicVideos.Count;

                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMovies))
                    totalSelectedTrackNumber += (long)_Options.Movies.Count;

                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryTVShows))
                    totalSelectedTrackNumber += (long)_Options.TVShows.Count;

                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryPodcasts))
                    totalSelectedTrackNumber += (long)_Options.Podcasts.Count;

                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryiTunesU))
                    totalSelectedTrackNumber += (long)_Options.ITunesU.Count;

                if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryAudioBooks))
                    totalSelectedTrackNumber += (long)_Options.AudioBooks.Count;

                // Already-in-iTunes tracks are found by scanning the manager's full track list
                // rather than the category lists, matching each track's kind against the chosen
                // categories.
                foreach (MediaTrack theTrack in _Options.MediaManager.Tracks)
                    if (theTrack.MediaTrackStatus == NORSANEX.MediaTrack.Status.StatusAlreadyIniTunes)
                    {
                        // The else-if chain counts a track at most once, even when its kind
                        // matches several chosen categories.
                        if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMusic) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindSong))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;
                        else if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMusicVideos) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindMusicVideo))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;
                        else if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMovies) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindMovie))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;
                        else if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryTVShows) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindTVShow))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;
                        else if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryPodcasts) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindPodcast))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;
                        else if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryiTunesU) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindiTunesU))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;
                        else if (_Options.Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryAudioBooks) &&
                            theTrack.MediaTrackKind.HasFlag(NORSANEX.MediaTrack.Kind.KindAudioBook))
                            _Options.NumberOfSelectedTracksAlreadyIniTunes++;

                    }
            }
            // Shows the iTunes media folder as already set on the options; this page offers no way
            // to change it.
            _TextBlockDestinationFolder.Text            = _Options.ITunesMediaFolder;
            _CheckBoxOptionImportPlaylists.IsChecked    = _Options.ITunesImportOptions.HasFlag(Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Playlists);
            _CheckBoxOptionImportRatings.IsChecked      = _Options.ITunesImportOptions.HasFlag(Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Ratings);
            _CheckBoxOptionImportPlays.IsChecked        = _Options.ITunesImportOptions.HasFlag(Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Plays);
            _CheckBoxOptionImportSkips.IsChecked        = _Options.ITunesImportOptions.HasFlag(Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Skips);
            _CheckBoxOptionImportLastPlayed.IsChecked   = _Options.ITunesImportOptions.HasFlag(Properties.Settings.PreferenceMediaCopyiTunesImportOptions.LastPlayed);
            _TextBlockStatisticsSelectedTracks.Text     = totalSelectedTrackNumber.ToString();
            _TextBlockStatisticsAlreadyInitunes.Text    = _Options.NumberOfSelectedTracksAlreadyIniTunes.ToString();
            // The uint count widens to long before the subtraction. Continuing the example, if 3
            // of the songs are already in iTunes, the three text blocks show 15, 3 and 12.
            _TextBlockStatisticsTracksToCopy.Text       = (totalSelectedTrackNumber - _Options.NumberOfSelectedTracksAlreadyIniTunes).ToString();
        }

        private void _OptionClicked(object sender, RoutedEventArgs e)
        {
            // Starts from no flags and adds one back for each ticked box, so unticking a box
            // clears its bit. A null (indeterminate) check state counts as unticked.
            _Options.ITunesImportOptions = 0;
            if (_CheckBoxOptionImportPlaylists.IsChecked == true)
                _Options.ITunesImportOptions |= Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Playlists;
            if (_CheckBoxOptionImportRatings.IsChecked == true)
                _Options.ITunesImportOptions |= Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Ratings;
            if (_CheckBoxOptionImportPlays.IsChecked == true)
                _Options.ITunesImportOptions |= Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Plays;
            if (_CheckBoxOptionImportSkips.IsChecked == true)
                _Options.ITunesImportOptions |= Properties.Settings.PreferenceMediaCopyiTunesImportOptions.Skips;
            if (_CheckBoxOptionImportLastPlayed.IsChecked == true)
                _Options.ITunesImportOptions |= Properties.Settings.PreferenceMediaCopyiTunesImportOptions.LastPlayed;
        }

        private void _Button_Cancel(object sender, RoutedEventArgs e)
        {
            // Each button passes null to the page controller to stop, step back or step forward.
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
