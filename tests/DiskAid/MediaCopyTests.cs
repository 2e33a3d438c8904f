/*
 * Attaches a device with two songs and an audiobook and loads its media synchronously into the
 * app's MediaManager. The tests check what MediaCopyOptions gathers for a copy, the trial limit,
 * the import path of each track copied into the media library folder, and how the chosen folder is
 * saved and restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NORSANEX;
using NORSANEX.Notifications;
using DiskAid.Datasets.Media.MediaCopyWindow;
using Xunit;

namespace DiskAid.Tests
{
    /// <summary>
    /// The media copy window's options and its copy into iTunes, through the app's MediaManager.
    /// </summary>
    public class MediaCopyTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));
        private readonly Datasets.Medias.MediaManager _Manager;

        public MediaCopyTests()
        {
            Directory.CreateDirectory(_Computer);
            _Folder.Write("iTunes_Control/Music/F00/AAAA.mp3", "song a");
            _Folder.Write("iTunes_Control/Music/F01/BBBB.mp3", "song b");
            _Folder.Write("iTunes_Control/Music/F02/CCCC.m4b", "book");
            _Folder.Write("media.tsv", "[MediaTrack]\nuid\ttitle\tartist\talbum\tkind\tpath\n1\tSong A\tArtist\tAlbum\tSong\t/iTunes_Control/Music/F00/AAAA.mp3\n"
                + "2\tSong B\tArtist\tAlbum\tSong\t/iTunes_Control/Music/F01/BBBB.mp3\n3\tA Book\tWriter\tStories\tAudioBook\t/iTunes_Control/Music/F02/CCCC.m4b\n");
            var device = _Folder.Attach();
            _Manager = new Datasets.Medias.MediaManager(device.mediaManager());
            // getMediaSync loads before returning, so the manager can take the end at once. The
            // null notification stands in for the toolkit's end.
            device.mediaManager().getMediaSync();
            _Manager.UpdateRequestDidEnd(null);
        }

        public void Dispose()
        {
            ((IDisposable)_Manager).Dispose();
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        [Fact]
        public void LibraryTracksAreCopiedIntoTheiTunesMediaWithinTheTrial()
        {
            var tracks = _Manager.Tracks;
            var empty = new List<MediaTrack>();
            // TracksToCopy starts empty and is filled from the kind lists; the other kinds are the
            // same empty list.
            var options = new MediaCopyOptions
            {
                MediaManager = _Manager, TracksToCopy = new List<MediaTrack>(), SelectedItems = new List<MediaTrack> { tracks[1] },
                Songs = tracks.Take(2).ToList(), AudioBooks = new List<MediaTrack> { tracks[2] },
                MusicVideos = empty, Movies = empty, TVShows = empty, Podcasts = empty, ITunesU = empty,
            };

            // The saved copy type holds every library kind and no selection: the selection is left out.
            Assert.Equal(3, options.totalTracksToCopy());
            Assert.Equal(new[] { "Song A", "Song B", "A Book" }, options.TracksToCopy.Select(t => t.Title));
            Assert.True(_Manager.CheckIfTrialModeMaxItemsHasBeenReached(options.totalTracksToCopy()));
            Assert.False(_Manager.CheckIfTrialModeMaxItemsHasBeenReached(11));

            var imported = new List<string>();
            // The observer collects, in order, the import path handed over for each track.
            var observer = new GenericObserver(n => imported.Add(n.infos()[MediaOperationCopyToComputer.NotificationInfoKeyImportIniTunesData].convertToType<MediaOperationImportIniTunesData>().track().ITunesImportPath),
                new[] { MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes });
            // The library file is set to a path under _Computer, so the media folder derived from
            // it lies there too. It is reset to "" afterwards, so later tests do not use it.
            Config.getInstance().iTunesLibraryXMLFile(Path.Combine(_Computer, "iTunes", "iTunes Library.xml"));
            options.ITunesMediaFolder = _Manager.iTunesMediaFolder();
            _Manager.CopyItemsSyncToiTunes(options.TracksToCopy, false);
            Config.getInstance().iTunesLibraryXMLFile("");
            observer.RemoveAllNotifications();

            // The audiobook, the third track, goes under Music, then its artist and album, keeping
            // its .m4b extension.
            Assert.Equal(Path.Combine(options.ITunesMediaFolder, "Music", "Writer", "Stories", "A Book.m4b"), imported[2]);
            Assert.Equal("book", File.ReadAllText(imported[2]));
            // An empty list copies nothing and gives null.
            Assert.Null(_Manager.CopyItemsSyncToiTunes(empty, false));
        }

        [Fact]
        public void CopyOptionsKeepTheSavedFolderOrFallBackToAnExistingOne()
        {
            var options = new MediaCopyOptions { FolderPath = _Computer };
            options.SaveOptions();
            // A new MediaCopyOptions reads back the saved folder.
            Assert.Equal(_Computer, new MediaCopyOptions().FolderPath);

            options.FolderPath = Path.Combine(_Computer, "Gone");
            options.SaveOptions();
            // When the saved folder does not exist, a new MediaCopyOptions falls back to a folder
            // that does.
            Assert.True(Directory.Exists(new MediaCopyOptions().FolderPath));
        }
    }
}
