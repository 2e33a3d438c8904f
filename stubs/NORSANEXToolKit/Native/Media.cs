// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the device's
// media (music, videos, books, tones...) and photos.
//
// media.tsv (tables as Datasets.cs tells):
// - [MediaTrack] uid, title, artist, album, albumArtist, genre, composer, comment, kind (Song,
//   MusicVideo, Movie, TVShow, Ringtone, Podcast, Book, AudioBook, iTunesU...: books and tones are
//   tracks of those kinds), trackNumber, trackCount, discNumber, discCount, length (milliseconds),
//   rating (0 to 100), playCount, timeAdded, path (the track's file on the device, such as
//   /iTunes_Control/Music/F00/ABCD.mp3). Its size and file type are those of its file.
// - [MediaPlaylist] uid, name, kind (User, Smart), tracks (uids, in order).
// Photos are image and video files: the camera roll is the folder /DCIM (at any depth), the photo
// library the folder /PhotoLibrary, whose subfolders are its albums.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace NORSANEX.Native
{
    /// <summary>
    /// Serves a device's media and photos from data files: MediaManager reads tracks and playlists
    /// from media.tsv through its DatasetManager base and builds them in Make, while PhotoManager
    /// builds albums and photos by scanning the image and video files under /DCIM and the
    /// subfolders of /PhotoLibrary, numbering uids from 1 in scan order and reading each image's
    /// size from its PNG, GIF or JPEG header. Copies of tracks run as a
    /// MediaOperationCopyToComputer whose work selects the tracks, cuts them to the trial selection
    /// while trialCopy holds, copies each one, counts copied, duplicate and failed tracks on the
    /// operation and records each in processedTracks, which exportProcessedTracks can later write
    /// out. A track counts as a duplicate, and is not copied, when a file of the same size already
    /// sits at its target name. StorageiOSPhotoManager copies photo files into a folder under the
    /// same trial limit, removes files only from the camera roll, and fails every folder creation,
    /// rename and move.
    /// </summary>
    internal class MediaManager : DatasetManager
    {
        public MediaManager(iOSDevice device)
            : base(device, "media.tsv", "MediaTrack", NORSANEXToolKitPINVOKE.MediaManager_NotificationMediaUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_MEDIA_COPY_get())
        {
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            switch (kind)
            {
                case "MediaTrack": return new MediaTrack(this, fields);
                case "MediaPlaylist": return new MediaPlaylist(this, fields);
            }
            return base.Make(kind, fields);
        }

        public void getMediaASync() { ReadASync(); }
        public Map getMediaSync(Error error = null) { return Read(error); }
        public Map tracks() { return MapOf(); }
        public Map playlists() { return MapOf("MediaPlaylist"); }

        /// <summary>
        /// True while copies of media are held to the trial's number of tracks: always until the
        /// app is registered.
        /// </summary>
        public bool trialCopy() { return !Registered || Runtime.To<bool>(Get("trialCopyWanted")); }
        public void trialCopy(bool value) { Set("trialCopyWanted", value); }

        /// <summary>
        /// The iTunes media folder: "iTunes Media" beside the iTunes library file chosen in the
        /// configuration, else in the user's iTunes folder.
        /// </summary>
        public string getiTunesMediaFolder()
        {
            string library = Config.getInstance().Text("iTunesLibraryXMLFile");
            string iTunes = library != "" ? Path.GetDirectoryName(library) : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic), "iTunes");
            return Path.Combine(iTunes, "iTunes Media");
        }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            return records.Cast<MediaTrack>().Select(t => t.CopyTo(operation, folder, false, false)).ToList();
        }

        public bool copyTrackToComputer(MediaTrack track, string destinationPath, Operation operation)
        {
            try
            {
                track.CopyTo(operation, destinationPath, false, false);
                return true;
            }
            catch (OperationError)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the tracks into the folder, in folders of their artist and album when asked, each
        /// named "(track number) (title)". A file already there with the same size is a duplicate
        /// and left as is.
        /// </summary>
        public AutoPointer copyToComputer(Vector items, string destinationPath, bool createFolderArtist, bool createFolderAlbum, int runType = Operation.RunTypeASync)
        {
            return _Copy(items, runType, "Copy media to computer", op =>
            {
                op.Set("destinationPath", destinationPath);
                return destinationPath;
            }, createFolderArtist, createFolderAlbum, (op, track) => { });
        }

        /// <summary>
        /// Copies the tracks into the iTunes media folder (Music, artist, album), or into a folder of
        /// the temporary folder for iTunes to copy them itself, then hands each to the app, by
        /// NotificationOperationImportTrackIniTunes, to add to the iTunes library.
        /// </summary>
        public AutoPointer copyToiTunes(Vector items, bool copyToiTunesImportPlaylists, int runType = Operation.RunTypeASync)
        {
            return _Copy(items, runType, "Copy media to iTunes", op =>
            {
                string folder = Runtime.To<bool>(op.Get("copyToiTunesMediaFolder"))
                    ? Path.Combine(getiTunesMediaFolder(), "Music")
                    : Path.Combine(Config.getInstance().Text("tempFolder"), "iTunesImport");
                op.Set("destinationPath", folder);
                return folder;
            }, true, true, (op, track) =>
            {
                var data = new NObject("MediaOperationImportIniTunesData");
                data.Set("track", track);
                data.Set("error", new Error());
                NotificationCenter.Post(NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationOperationImportTrackIniTunes_get(), op,
                    NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyOperation_get(), op,
                    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationInfoKeyImportIniTunesData_get(), data);
            }, copyToiTunesImportPlaylists);
        }

        private AutoPointer _Copy(Vector items, int runType, string title, Func<Operation, string> folder, bool artist, bool album, Action<Operation, MediaTrack> copied, bool importPlaylists = false)
        {
            var operation = new MediaOperationCopyToComputer(title, op =>
            {
                var tracks = Selection(items).Cast<MediaTrack>().ToList();
                if (trialCopy())
                    tracks = TrialSelection(tracks, op);
                op.Set("totalItems", (ulong)tracks.Count);
                op.Set("totalBytes", (ulong)tracks.Sum(t => (decimal)t.size()));
                string target = folder(op);
                var processed = new Map();
                op.Set("destinationFilenames", new Vector());
                foreach (var track in tracks)
                {
                    try
                    {
                        string file = track.CopyTo(op, target, artist, album);
                        ((Vector)op.Get("destinationFilenames")).addObject(file);
                        track.iTunesImportPath(file);
                        op.Set(track.copyStatus() == (int)NORSANEX.MediaTrack.CopyStatus.CopyStatusDuplicate ? "duplicatedItems" : "copiedItems",
                            (ulong)op.Number(track.copyStatus() == (int)NORSANEX.MediaTrack.CopyStatus.CopyStatusDuplicate ? "duplicatedItems" : "copiedItems") + 1);
                        copied(op, track);
                    }
                    catch (OperationError e)
                    {
                        track.setCopyStatus((int)NORSANEX.MediaTrack.CopyStatus.CopyStatusError, e.Message, e.Message);
                        op.Set("errors", (ulong)op.Number("errors") + 1);
                    }
                    processed.Items[track.uid()] = track;
                    op.Set("currentItem", (ulong)processed.Items.Count);
                    op.Set("copyMessage", track.Text("title"));
                    op.Progress((ulong)processed.Items.Count, (ulong)tracks.Count, track.Text("title"));
                }
                op.Set("processedTracks", processed);
                if (importPlaylists)
                    NotificationCenter.Post(NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationOperationImportPlaylistsIniTunes_get(), op,
                        NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyOperation_get(), op);
            });
            operation.Set("copyToiTunesMediaFolder", true);
            operation.Set("processedTracks", new Map());
            return new AutoPointer(operation.Run(runType));
        }
    }

    /// <summary>
    /// A copy of tracks to the computer or to iTunes; its processed tracks (by uid) keep their copy
    /// status.
    /// </summary>
    internal class MediaOperationCopyToComputer : Operation
    {
        public MediaOperationCopyToComputer(string title, Action<Operation> work)
            : base("MediaOperationCopyToComputer", Operation.TypeMediaTransfer, title, work)
        {
        }

        /// <summary>
        /// Writes the log of the copy: a line per processed track with its status, title, artist,
        /// album and file (or error), as CSV for a ".csv" file, else as tab-separated text.
        /// </summary>
        public void exportProcessedTracks(string filePath)
        {
            var rows = new[] { new[] { "Status", "Title", "Artist", "Album", "Description" } }.Concat(((Map)Get("processedTracks")).Items.Values.Cast<MediaTrack>()
                .Select(t => new[] { t.copyStatusText(), t.Text("title"), t.Text("artist"), t.Text("album"), t.copyStatusDescription() }));
            DatasetManager.Write(filePath, Path.GetExtension(filePath).Equals(".csv", StringComparison.OrdinalIgnoreCase)
                ? DatasetManager.Csv(rows)
                : string.Concat(rows.Select(r => string.Join("\t", r) + "\r\n")));
        }
    }

    internal class MediaTrack : Record
    {
        public MediaTrack(MediaManager manager, IDictionary<string, string> fields) : base("MediaTrack", manager, fields) { }

        public ulong size() { return Text("size") != "" ? (ulong)Number("size") : Files.Size(LocalFile("path")); }
        public string fileType() { return Path.GetExtension(Text("path")).TrimStart('.').ToUpperInvariant(); }
        public override string durationText() { return DatasetManager.getDurationText((uint)(Number("length") / 1000), false); }
        public override string durationTextSmall() { return DatasetManager.getDurationTextSmall((uint)(Number("length") / 1000)); }
        public string trackNumberText() { return Number("trackCount") > 0 ? Number("trackNumber") + " of " + Number("trackCount") : Text("trackNumber"); }
        public string discNumberText() { return Number("discCount") > 0 ? Number("discNumber") + " of " + Number("discCount") : Text("discNumber"); }
        public int copyStatus() { return (int)Number("copyStatus"); }
        public string copyStatusText() { return Text("copyStatusText"); }
        public string copyStatusDescription() { return Text("copyStatusDescription"); }
        public string iTunesImportPath() { return Text("iTunesImportPath"); }
        public void iTunesImportPath(string path) { Set("iTunesImportPath", path); }

        public void setCopyStatus(int status, string text, string description)
        {
            Set("copyStatus", status);
            Set("copyStatusText", text);
            Set("copyStatusDescription", description);
        }

        public override string fullTextIndex()
        {
            return string.Join(" ", new[] { "title", "artist", "album", "genre", "composer" }.Select(Text).Where(t => t != ""));
        }

        /// <summary>
        /// Copies the track's file into the folder (in its artist and album folders when asked);
        /// answers the file.
        /// </summary>
        public string CopyTo(Operation operation, string folder, bool artistFolder, bool albumFolder)
        {
            string source = LocalFile("path");
            if (artistFolder)
                folder = Path.Combine(folder, DatasetManager.CleanName(Text("albumArtist") != "" ? Text("albumArtist") : Text("artist") != "" ? Text("artist") : "Unknown Artist"));
            if (albumFolder)
                folder = Path.Combine(folder, DatasetManager.CleanName(Text("album") != "" ? Text("album") : "Unknown Album"));
            string name = (Number("trackNumber") > 0 ? Number("trackNumber").ToString("00", CultureInfo.InvariantCulture) + " " : "") + (Text("title") != "" ? Text("title") : Path.GetFileNameWithoutExtension(source));
            string target = Path.Combine(folder, DatasetManager.CleanName(name) + Path.GetExtension(source));
            if (File.Exists(target) && File.Exists(source) && Files.Size(target) == Files.Size(source))
            {
                setCopyStatus((int)NORSANEX.MediaTrack.CopyStatus.CopyStatusDuplicate, "Duplicate", target);
                return target;
            }
            DatasetManager.CopyFile(operation, source, target);
            setCopyStatus((int)NORSANEX.MediaTrack.CopyStatus.CopyStatusCopied, "Copied", target);
            return target;
        }
    }

    internal class MediaPlaylist : Record
    {
        public MediaPlaylist(MediaManager manager, IDictionary<string, string> fields) : base("MediaPlaylist", manager, fields) { }

        public Vector tracks() { return new Vector(Uids("tracks").Select(u => Manager.Find("MediaTrack", u)).Where(t => t != null)); }
        public string persistentID() { return uid().ToString("X16", CultureInfo.InvariantCulture); }
    }

    // ==================================================================== photos

    internal class PhotoManager : DatasetManager
    {
        public const string CameraRollFolder = "/DCIM", PhotoLibraryFolder = "/PhotoLibrary";
        private static readonly string[] _Photos = { ".jpg", ".jpeg", ".png", ".gif", ".heic", ".tif", ".tiff", ".bmp" };
        private static readonly string[] _Videos = { ".mov", ".mp4", ".m4v" };

        public PhotoManager(iOSDevice device)
            : base(device, "", "Photo", NORSANEXToolKitPINVOKE.PhotoManager_NotificationPhotosUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_PHOTOS_COPY_get())
        {
        }

        /// <summary>
        /// The storage the app's photo views show: the camera roll or the photo library.
        /// </summary>
        public static StorageManager Storage(iOSDevice device, string folder)
        {
            return new StorageiOSPhotoManager(device, folder);
        }

        public static bool IsPhoto(string file) { return _Photos.Contains(Path.GetExtension(file).ToLowerInvariant()) || _Videos.Contains(Path.GetExtension(file).ToLowerInvariant()); }

        public bool trialCopy() { return !Registered || Runtime.To<bool>(Get("trialCopyWanted")); }
        public void trialCopy(bool value) { Set("trialCopyWanted", value); }

        public void getPhotosASync() { ReadASync(); }
        public Map getPhotosSync(Error error = null) { return Read(error); }
        public Map photos() { return MapOf(); }
        public Map albums() { return MapOf("PhotoAlbum"); }

        public Record albumKind(int kind) { return Records("PhotoAlbum").FirstOrDefault(a => a.Number("kind") == kind); }
        public Record albumVideos() { return albumKind((int)NORSANEX.PhotoAlbum.Kind.KindVideos); }
        public Record albumPanoramas() { return albumKind((int)NORSANEX.PhotoAlbum.Kind.KindPanoramas); }

        /// <summary>
        /// The albums and photos of the image and video files of the camera roll and photo library
        /// folders.
        /// </summary>
        protected override Dictionary<string, List<Record>> ReadTables(Action<int, int> progress)
        {
            var fs = Device.FSManager(NORSANEXToolKitPINVOKE.USERNAME_ROOT_get());
            var albums = new List<Record>();
            var photos = new List<Record>();
            var folders = new List<KeyValuePair<string, NORSANEX.PhotoAlbum.Kind>>();
            if (Directory.Exists(fs.Local(CameraRollFolder)))
                folders.Add(new KeyValuePair<string, NORSANEX.PhotoAlbum.Kind>(CameraRollFolder, NORSANEX.PhotoAlbum.Kind.KindCameraRoll));
            if (Directory.Exists(fs.Local(PhotoLibraryFolder)))
                folders.AddRange(Directory.GetDirectories(fs.Local(PhotoLibraryFolder)).OrderBy(d => d, StringComparer.Ordinal)
                    .Select(d => new KeyValuePair<string, NORSANEX.PhotoAlbum.Kind>(fs.DevicePath(d), NORSANEX.PhotoAlbum.Kind.KindAlbum)));
            foreach (var folder in folders)
            {
                var files = Directory.GetFiles(fs.Local(folder.Key), "*", SearchOption.AllDirectories).Where(IsPhoto).OrderBy(f => f, StringComparer.Ordinal).ToList();
                var uids = new List<string>();
                foreach (var file in files)
                {
                    var info = new FileInfo(file);
                    var size = ImageSize(file);
                    var fields = new Dictionary<string, string>
                    {
                        { "uid", (photos.Count + 1).ToString(CultureInfo.InvariantCulture) }, { "name", info.Name }, { "path", fs.DevicePath(file) },
                        { "kind", ((int)(_Videos.Contains(info.Extension.ToLowerInvariant()) ? NORSANEX.Photo.Kind.KindVideo : NORSANEX.Photo.Kind.KindPhoto)).ToString() },
                        { "fileSize", info.Length.ToString(CultureInfo.InvariantCulture) },
                        { "creationDate", Files.UnixTime(info.CreationTimeUtc).ToString(CultureInfo.InvariantCulture) },
                        { "modificationDate", Files.UnixTime(info.LastWriteTimeUtc).ToString(CultureInfo.InvariantCulture) },
                        { "width", size.Key.ToString(CultureInfo.InvariantCulture) }, { "height", size.Value.ToString(CultureInfo.InvariantCulture) },
                        { "orientation", ((int)(size.Value > size.Key ? NORSANEX.Photo.Orientation.OrientationPortrait : NORSANEX.Photo.Orientation.OrientationLandscape)).ToString() },
                        { "contentType", _Videos.Contains(info.Extension.ToLowerInvariant()) ? "video/" + info.Extension.TrimStart('.').ToLowerInvariant() : "image/" + info.Extension.TrimStart('.').ToLowerInvariant() },
                    };
                    photos.Add(new Record("Photo", this, fields));
                    uids.Add(fields["uid"]);
                }
                albums.Add(new PhotoAlbum(this, new Dictionary<string, string>
                {
                    { "uid", (albums.Count + 1).ToString(CultureInfo.InvariantCulture) }, { "kind", ((int)folder.Value).ToString() },
                    { "title", folder.Value == NORSANEX.PhotoAlbum.Kind.KindCameraRoll ? "Camera Roll" : Path.GetFileName(folder.Key) },
                    { "photos", string.Join(",", uids) }, { "cachedPhotoCount", uids.Count.ToString(CultureInfo.InvariantCulture) },
                }));
                progress(albums.Count, folders.Count);
            }
            return new Dictionary<string, List<Record>> { { "Photo", photos }, { "PhotoAlbum", albums } };
        }

        /// <summary>
        /// The width and height of a PNG, GIF or JPEG image, read from its header; 0 for others.
        /// </summary>
        public static KeyValuePair<int, int> ImageSize(string file)
        {
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(file)))
                {
                    byte[] head = reader.ReadBytes(26);
                    if (head.Length >= 24 && head[0] == 0x89 && head[1] == 'P' && head[2] == 'N' && head[3] == 'G')
                        return new KeyValuePair<int, int>(head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19], head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23]);
                    if (head.Length >= 10 && head[0] == 'G' && head[1] == 'I' && head[2] == 'F')
                        return new KeyValuePair<int, int>(head[6] | head[7] << 8, head[8] | head[9] << 8);
                    if (head.Length >= 2 && head[0] == 0xFF && head[1] == 0xD8)
                    {
                        var stream = reader.BaseStream;
                        stream.Position = 2;
                        while (stream.Position + 9 < stream.Length)
                        {
                            if (stream.ReadByte() != 0xFF)
                                break;
                            int marker = stream.ReadByte();
                            int length = stream.ReadByte() << 8 | stream.ReadByte();
                            if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                            {
                                stream.ReadByte();
                                int height = stream.ReadByte() << 8 | stream.ReadByte();
                                int width = stream.ReadByte() << 8 | stream.ReadByte();
                                return new KeyValuePair<int, int>(width, height);
                            }
                            stream.Position += length - 2;
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            return new KeyValuePair<int, int>(0, 0);
        }
    }

    internal class PhotoAlbum : Record
    {
        public PhotoAlbum(PhotoManager manager, IDictionary<string, string> fields) : base("PhotoAlbum", manager, fields) { }

        public Vector photos() { return new Vector(Uids("photos").Select(u => Manager.Find("Photo", u)).Where(p => p != null)); }

        public string thumbnailPath()
        {
            var first = photos().Items.Cast<Record>().FirstOrDefault();
            return first == null ? "" : first.LocalFile("path");
        }
    }

    /// <summary>
    /// The storage of the camera roll or the photo library, as the app's photo views show it.
    /// Copies to the computer hold no more photos than the trial allows until the app is
    /// registered; photos are removed from the camera roll only, the photo library being synced
    /// from the computer.
    /// </summary>
    internal class StorageiOSPhotoManager : StorageManager
    {
        private readonly string _Folder;

        public StorageiOSPhotoManager(iOSDevice device, string folder)
            : base("StorageiOSPhotoManager", device, StorageItem.DeviceUrl(device, NORSANEXToolKitPINVOKE.USERNAME_ROOT_get(), null, folder))
        {
            _Folder = folder;
        }

        public int kind()
        {
            return (int)(_Folder == PhotoManager.CameraRollFolder ? NORSANEX.StorageiOSPhotoManager.Kind.KindCameraRoll : NORSANEX.StorageiOSPhotoManager.Kind.KindPhotoLibrary);
        }

        private static OperationError _Refused(string what)
        {
            return new OperationError(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), what);
        }

        /// <summary>
        /// Copies the photos of the items (photos, or albums and folders of photos) into the
        /// destination folder.
        /// </summary>
        public override AutoPointer copy(object items, object destination, int runType = Operation.RunTypeASync)
        {
            var sources = Items(items).ToList();
            var target = Item(destination);
            var manager = Device.photoManager();
            return Run("Copy", Operation.TypeFileTransfer, runType, op =>
            {
                var files = sources.SelectMany(s => Directory.Exists(s.LocalPath) ? Directory.GetFiles(s.LocalPath, "*", SearchOption.AllDirectories).Where(PhotoManager.IsPhoto).OrderBy(f => f, StringComparer.Ordinal) : (IEnumerable<string>)new[] { s.LocalPath }).ToList();
                if (manager.trialCopy())
                    files = manager.TrialSelection(files, op);
                op.Set("totalItems", (ulong)files.Count);
                op.Set("destinationPath", target.LocalPath);
                op.Set("destinationFilenames", new Vector());
                foreach (var file in files)
                {
                    string copy = DatasetManager.NewFile(target.LocalPath, Path.GetFileNameWithoutExtension(file), Path.GetExtension(file));
                    DatasetManager.CopyFile(op, file, copy);
                    ((Vector)op.Get("destinationFilenames")).addObject(copy);
                    op.Set("currentItem", (ulong)op.Number("currentItem") + 1);
                    op.Progress((ulong)op.Number("currentItem"), (ulong)files.Count, Path.GetFileName(file));
                }
            }, target);
        }

        public override AutoPointer remove(object items, int runType = Operation.RunTypeASync)
        {
            var sources = Items(items).ToList();
            return Run("PhotoOperationRemove", "Delete", Operation.TypeInternal, runType, op =>
            {
                if (_Folder != PhotoManager.CameraRollFolder)
                    throw _Refused("The photo library is synced from the computer: its photos can't be removed on the device");
                foreach (var source in sources)
                {
                    Files.Remove(source.LocalPath);
                    NotificationCenter.Post(NORSANEXToolKitPINVOKE.PhotoOperationRemove_NotificationOperationRemovePhoto_get(), op,
                        NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyOperation_get(), op,
                        NORSANEXToolKitPINVOKE.PhotoOperationRemove_NotificationInfoKeyPhotoName_get(), Path.GetFileName(source.LocalPath));
                }
            }, sources.Count > 0 ? sources[0].parentStorageItem() : null);
        }

        public override AutoPointer createDirectory(object destination, int runType = Operation.RunTypeASync)
        {
            return Run("New folder", Operation.TypeInternal, runType, op => { throw _Refused("Photo albums are made on the device or the computer, not here"); });
        }

        public override AutoPointer rename(object item, string newName, int runType = Operation.RunTypeASync)
        {
            return Run("Rename", Operation.TypeInternal, runType, op => { throw _Refused("Photos can't be renamed"); });
        }

        public override AutoPointer move(object items, object destination, int runType = Operation.RunTypeASync)
        {
            return Run("Move", Operation.TypeInternal, runType, op => { throw _Refused("Photos can't be moved"); });
        }
    }
}
