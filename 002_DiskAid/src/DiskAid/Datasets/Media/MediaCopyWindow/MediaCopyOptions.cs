/*
 * Holds the settings and track lists for one media copy run. The constructor reads the saved type,
 * destination, folder and import options from the application settings, the wizard pages change
 * them, and SaveOptions writes them back. BuildTracksToCopy turns the type flags into one flat
 * TracksToCopy list built from the per-category lists. The constructor leaves every list null, so
 * callers must assign TracksToCopy and the lists the flags select before building.
 * totalTracksToCopy rebuilds that list on each call, so its count always follows the current
 * flags.
 */
using NORSANEX;
using Externals.UICustom.DialogBox;
using DiskAid.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using System.IO;

namespace DiskAid.Datasets.Media.MediaCopyWindow
{
    public class MediaCopyOptions
    {
        /// <summary>
        /// Flag set. Selection means copy only SelectedItems; the Library bits each pick one
        /// category and can be combined.
        /// </summary>
        internal Properties.Settings.PreferenceMediaCopyType               Type { get; set; }
        internal Properties.Settings.PreferenceMediaCopyDestination        Destination { get; set; }
        /// <summary>
        /// Filled by BuildTracksToCopy, which clears it but never creates it, so it must already
        /// hold a list.
        /// </summary>
        public List<NORSANEX.MediaTrack> TracksToCopy { get; set; }
        public List<NORSANEX.MediaTrack> SelectedItems { get; set; }
        public List<NORSANEX.MediaTrack> Songs { get; set; }
        public List<NORSANEX.MediaTrack> MusicVideos { get; set; }
        public List<NORSANEX.MediaTrack> Movies { get; set; }
        public List<NORSANEX.MediaTrack> TVShows { get; set; }
        public List<NORSANEX.MediaTrack> Podcasts { get; set; }
        public List<NORSANEX.MediaTrack> ITunesU { get; set; }
        public List<NORSANEX.MediaTrack> AudioBooks { get; set; }
        public string FolderPath { get; set; }
        public bool CreateArtistDirectories { get; set; }
        public bool CreateAlbumDirectories { get; set; }
        public string ITunesMediaFolder { get; set; }
        internal Properties.Settings.PreferenceMediaCopyiTunesImportOptions ITunesImportOptions { get; set; }
        public Datasets.Medias.MediaManager MediaManager { get; set; }
        public List<NORSANEX.MediaTrack> ProcessedTracks { get; set; }
        /// <summary>
        /// Recomputed by the iTunes options page each time that page loads; nothing in this class
        /// reads it.
        /// </summary>
        public UInt32 NumberOfSelectedTracksAlreadyIniTunes { get; set; }
        public NORSANEX.Device Device { get; set; }

        public MediaCopyOptions()
        {
            Type                       = (Properties.Settings.PreferenceMediaCopyType)Properties.Settings.Default.mediaCopyType;
            Destination                = (Properties.Settings.PreferenceMediaCopyDestination)Properties.Settings.Default.mediaCopyDestination;
            FolderPath                 = Properties.Settings.Default.mediaCopyFolderPath;
            CreateArtistDirectories    = Properties.Settings.Default.mediaCopyFolderCreateArtistDirectories;
            CreateAlbumDirectories     = Properties.Settings.Default.mediaCopyFolderCreateAlbumDirectories;
            ITunesImportOptions        = (Properties.Settings.PreferenceMediaCopyiTunesImportOptions)Properties.Settings.Default.mediaCopyiTunesImportOptions;

            // A missing, empty or deleted saved folder falls back to My Music, then Documents,
            // then the Desktop. For example, if the saved path was removed and My Music exists,
            // FolderPath becomes the My Music path. The Desktop is taken without an existence
            // check.
            if ((FolderPath == null) || (FolderPath.Length == 0) || (!Directory.Exists(FolderPath)))
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic)))
                    FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
                    FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                else
                    FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
        }

        /// <summary>
        /// Replaces the contents of TracksToCopy as a side effect, so the count matches the list
        /// the copy will use as long as the flags do not change afterward.
        /// </summary>
        public int totalTracksToCopy()
        {
            BuildTracksToCopy();
            return (TracksToCopy.Count);
        }

        public void BuildTracksToCopy()
        {
            TracksToCopy.Clear();

            // Selection wins over every Library bit. The early return skips the category lists, so
            // when both are set only the selected tracks are copied.
            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.Selection))
            {
                    TracksToCopy.AddRange(SelectedItems);
                    return;
            }
            else if(Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMusic))
            {

                TracksToCopy.AddRange(Songs);
            }

            // The category checks are independent, so the result joins every chosen category in
            // this fixed order. AddRange keeps a track that appears in two lists twice, and each
            // chosen list must be non-null.
            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMusicVideos))
            {

                TracksToCopy.AddRange(MusicVideos);
            }

            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryMovies))
            {

                TracksToCopy.AddRange(Movies);
            }
            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryTVShows))
            {

                TracksToCopy.AddRange(TVShows);
            }

            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryPodcasts))
            {

                TracksToCopy.AddRange(Podcasts);
            }

            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryiTunesU))
            {

                TracksToCopy.AddRange(ITunesU);
            }

            if (Type.HasFlag(Properties.Settings.PreferenceMediaCopyType.LibraryAudioBooks))
            {

                TracksToCopy.AddRange(AudioBooks);
            }
        }

        /// <summary>
        /// Only assigns the values to Settings.Default; nothing here writes them to disk. Because
        /// Selection is stripped, the next constructor call reads back a library-based type.
        /// </summary>
        public void SaveOptions()
        {
            Properties.Settings.PreferenceMediaCopyType value = Type | Properties.Settings.PreferenceMediaCopyType.Library; // Since we currently don't have optiuon in interface, always include Library.
            value &= ~Properties.Settings.PreferenceMediaCopyType.Selection;    // When we save the copy settings, we never save whether there is a selection or not.
            Properties.Settings.Default.mediaCopyType                           = (int)value;
            Properties.Settings.Default.mediaCopyDestination                    = (int)Destination;
            Properties.Settings.Default.mediaCopyFolderPath                     = FolderPath;
            Properties.Settings.Default.mediaCopyFolderCreateArtistDirectories  = CreateArtistDirectories;
            Properties.Settings.Default.mediaCopyFolderCreateAlbumDirectories   = CreateAlbumDirectories;
            Properties.Settings.Default.mediaCopyiTunesImportOptions            = (int)ITunesImportOptions;
        }
    }
}
