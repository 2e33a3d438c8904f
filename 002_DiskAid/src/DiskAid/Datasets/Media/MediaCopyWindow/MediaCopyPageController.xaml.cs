/*
 * Runs a multi-step media copy wizard inside a page frame, moving from a load view to a start
 * view, then to an iTunes or folder options view, then to a progress view. Every view controller
 * is built with one shared options object and a back-reference to this page. On load, a background
 * worker filters the selection and sorts the manager's tracks into per-kind lists in that object,
 * then advances to the start view on the UI thread. Stopping saves the options, may run the iTunes
 * end callback, and hides the main window's modal view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using NORSANEX;
using DiskAid.Datasets.Medias;
using DiskAid.MainWindow;
using DiskAid.Properties;

namespace DiskAid.Datasets.Media.MediaCopyWindow
{
    public partial class MediaCopyPageController : Page
    {

        private Device _Device;
        private MediaCopyLoadViewController _LoadViewController;
        private MediaCopyStartViewController _StartViewController;
        private MediaCopyOptionsFolderViewController _OptionsFolderViewController;
        private MediaCopyOptionsiTunesViewController _OptionsiTunesViewController;
        private MediaCopyProgressViewController _ProgressViewController;
        /// <summary>
        /// Created once per page and passed to every view controller, so choices made in one view
        /// are seen by later views and by _Load.
        /// </summary>
        private MediaCopyOptions _Options = new MediaCopyOptions();
        private MediaCopyViewController _CurrentViewController;
        private DiskAid.Datasets.Medias.MediaManager _MediaManager;

        public MediaCopyPageController(Device device, DiskAid.Datasets.Medias.MediaManager mediaManager, List<MediaTrack> selectedItems)
        {
            _Device = device;
            _MediaManager = mediaManager;
            _Options.Device = device;
            _Options.MediaManager = mediaManager;
            _Options.SelectedItems = selectedItems;

            // The handler unsubscribes itself after its first run, so the load step and background
            // scan happen once even if Loaded is raised again.
            this.Loaded += this._MediaCopyWindowController_Loaded;
            InitializeComponent();
        }

        private void _MediaCopyWindowController_Loaded(object sender, RoutedEventArgs e)
        {
            // The load view is shown first so the frame has content while _Load's background work
            // runs.
            _LoadViewController = new MediaCopyLoadViewController(_Options);
            _LoadViewController.MediaCopyPageController = this;
            this.CurrentViewController = _LoadViewController;
            _Load();

            this.Loaded -= this._MediaCopyWindowController_Loaded;
        }

        public void MediaCopyNext(object sender)
        {
            // This test comes before the destination branches, so from the start view the wizard
            // only reaches an options view when the check on totalTracksToCopy returns true; when
            // it returns false the wizard closes through MediaCopyStop.
            if (CurrentViewController == _StartViewController && !_Options.MediaManager.CheckIfTrialModeMaxItemsHasBeenReached(_Options.totalTracksToCopy()))
            {
                MediaCopyStop(sender);
            }
            else if (CurrentViewController == _LoadViewController)
            {
                // Forward steps always build new controllers, while MediaCopyPrevious reuses the
                // stored ones, so going back and then forward again replaces a later view with a
                // fresh instance.
                _StartViewController = new MediaCopyStartViewController(_Options);
                _StartViewController.MediaCopyPageController = this;
                this.CurrentViewController = _StartViewController;
            }
            else if (CurrentViewController == _StartViewController && _Options.Destination == Settings.PreferenceMediaCopyDestination.iTunes)
            {
                // Destination is read when Next is called; if it is neither iTunes nor Folder, no
                // branch matches and the start view stays shown.
                _OptionsiTunesViewController = new MediaCopyOptionsiTunesViewController(_Options);
                _OptionsiTunesViewController.MediaCopyPageController = this;
                this.CurrentViewController = _OptionsiTunesViewController;
            }
            else if (CurrentViewController == _StartViewController && _Options.Destination == Settings.PreferenceMediaCopyDestination.Folder)
            {
                _OptionsFolderViewController = new MediaCopyOptionsFolderViewController(_Options);
                _OptionsFolderViewController.MediaCopyPageController = this;
                this.CurrentViewController = _OptionsFolderViewController;
            }
            else if (CurrentViewController == _OptionsiTunesViewController || CurrentViewController == _OptionsFolderViewController)
            {
                // Reached from either options view; the progress view gets the same options object
                // that the options views have been editing.
                _ProgressViewController = new MediaCopyProgressViewController(_Options);
                _ProgressViewController.MediaCopyPageController = this;
                this.CurrentViewController = _ProgressViewController;
            }
        }

        public void MediaCopyPrevious(object sender)
        {
            // Going back from progress picks the options view that matches the current
            // destination; from options it returns to start, and from start or load nothing
            // happens.
            if (CurrentViewController == _ProgressViewController && _Options.Destination == Settings.PreferenceMediaCopyDestination.iTunes)
            {
                this.CurrentViewController = _OptionsiTunesViewController;
            }
            else if (CurrentViewController == _ProgressViewController && _Options.Destination == Settings.PreferenceMediaCopyDestination.Folder)
            {
                this.CurrentViewController = _OptionsFolderViewController;
            }
            else if (CurrentViewController == _OptionsiTunesViewController || CurrentViewController == _OptionsFolderViewController)
            {
                this.CurrentViewController = _StartViewController;
            }
        }

        public void MediaCopyStop(object sender)
        {
            // _DidEnd runs before the modal view is hidden, while CurrentViewController still
            // shows which step the wizard was on, which the callback check depends on.
            _DidEnd();
            MainWindowContainer win = Application.Current.MainWindow as MainWindowContainer;
            win.WindowController.HideModalView();
        }

        /// <summary>
        /// Called only when the wizard stops from the progress view with an iTunes destination; if
        /// it is null, stopping just saves the options.
        /// </summary>
        public Action ITunesCopyEndAction { get; set; }
        /// <summary>
        /// Forwards to the shared options object, so a value set here is what the branches in
        /// MediaCopyNext and MediaCopyPrevious read.
        /// </summary>
        internal Settings.PreferenceMediaCopyDestination MediaCopyDestionation { get { return _Options.Destination; } set { _Options.Destination = value; } }
        internal Settings.PreferenceMediaCopyType MediaCopyType { get { return _Options.Type; } set { _Options.Type = value; } }

        private void _DidEnd()
        {
            if (ITunesCopyEndAction != null)
            {
                if (this.CurrentViewController == _ProgressViewController && _Options.Destination == Settings.PreferenceMediaCopyDestination.iTunes)
                {
                    this.ITunesCopyEndAction();
                }
            }
            // Options are saved on every stop, whichever view the wizard was on.
            _Options.SaveOptions();
        }


        private void _Load()
        {
            // DoWork runs off the UI thread and writes only to _Options; the views read these
            // lists after RunWorkerCompleted has advanced the wizard.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (sender, doWorkEventArgs) =>
            {
                // A non-empty selection switches the copy type from the Library flag to the Selection
                // flag. The other bits of the flags value are kept.
                if (_Options.SelectedItems.Count > 0)
                {
                    _Options.Type &= ~Settings.PreferenceMediaCopyType.Library;
                    _Options.Type |= Settings.PreferenceMediaCopyType.Selection;
                }
                // The per-kind lists and TracksToCopy start empty on each load, so earlier results
                // are never added twice.
                _Options.Songs = new List<MediaTrack>();
                _Options.MusicVideos = new List<MediaTrack>();
                _Options.Movies = new List<MediaTrack>();
                _Options.TVShows = new List<MediaTrack>();
                _Options.ITunesU = new List<MediaTrack>();
                _Options.Podcasts = new List<MediaTrack>();
                _Options.AudioBooks = new List<MediaTrack>();
                _Options.TracksToCopy = new List<MediaTrack>();
                _Options.MediaManager = _MediaManager;
                _Options.ITunesMediaFolder = _MediaManager.iTunesMediaFolder();
                _Options.NumberOfSelectedTracksAlreadyIniTunes = 0;

                // Builds a new list without iTunes Match tracks and assigns it to the options, so
                // the list passed to the constructor is not changed.
                List<MediaTrack> _tmpSelectedItems = new List<MediaTrack>();
                foreach (MediaTrack track in _Options.SelectedItems)
                {
                    if (!track.IsOniTunesMatch)
                    {
                        _tmpSelectedItems.Add(track);
                    }
                }
                _Options.SelectedItems = _tmpSelectedItems;

                // Each kind flag is tested on its own, so one track can go into several lists; a
                // track with both KindSong and KindMusicVideo lands in Songs and MusicVideos.
                foreach (MediaTrack track in _MediaManager.Tracks)
                {
                    if (!track.IsOniTunesMatch)
                    {
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindSong))
                            _Options.Songs.Add(track);
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindMusicVideo))
                            _Options.MusicVideos.Add(track);
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindMovie))
                            _Options.Movies.Add(track);
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindTVShow))
                            _Options.TVShows.Add(track);
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindiTunesU))
                            _Options.ITunesU.Add(track);
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindPodcast))
                            _Options.Podcasts.Add(track);
                        if (track.MediaTrackKind.HasFlag(MediaTrack.Kind.KindAudioBook))
                            _Options.AudioBooks.Add(track);
                    }
                }
                // Adds a fixed one-second delay before completion, so the load view stays up at
                // least that long even for a small library.
                System.Threading.Thread.Sleep(1000);
            };
            bw.RunWorkerCompleted += (sender, runWorkerCompletedEventArgs) =>
            {
                // Calls MediaCopyNext with a null sender while the load view is current, which
                // moves the wizard to a new start view.
                this.Dispatcher.Invoke(new Action<object>(this.MediaCopyNext), new object[] { null });
            };
            bw.RunWorkerAsync();
        }

        public MediaCopyViewController CurrentViewController
        {
            get
            {
                return _CurrentViewController; ;
            }
            private set
            {
                // Assigns and tests at once; a null value is stored but the frame is not
                // navigated, so it keeps showing the previous view.
                if ((_CurrentViewController = value) != null)
                {
                    _ContentFrame.Navigate(_CurrentViewController);
                }
            }
        }

    }
}
