// Stand-in for the iTunes COM type library (iTunes.exe), which only Windows with iTunes has. It
// holds the members Externals/Helpers/iTunes.cs and the media copy progress view call: a small
// library kept in memory for the life of the process. Adding an existing file makes a track with a
// persistent ID; the app then sets its fields, makes playlists, adds tracks to them, finds
// playlists by name and tracks by persistent ID, and deletes tracks. Nothing is copied or saved.
// The app creates iTunes by class id, which reaches no program here; an iTunesAppClass can be
// handed to it instead (Externals.Helpers.iTunes.iTApp has a setter).
namespace iTunesLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>The running iTunes program.</summary>
    public interface iTunesApp
    {
        IITLibraryPlaylist LibraryPlaylist { get; }
        IITSource LibrarySource { get; }

        /// <summary>Makes a new, empty playlist, even if one already has that name.</summary>
        IITUserPlaylist CreatePlaylist(string playlistName);

        /// <summary>Gives the 64-bit persistent ID of a track as its high and low 32 bits.</summary>
        void GetITObjectPersistentIDs(object iObject, out int highID, out int lowID);
    }

    /// <summary>The playlist that holds every track of the library.</summary>
    public interface IITLibraryPlaylist
    {
        IITTrackCollection Tracks { get; }

        /// <summary>Adds the file as a new track; null when there is no such file.</summary>
        IITOperationStatus AddFile(string filePath);
    }

    /// <summary>The outcome of an import.</summary>
    public interface IITOperationStatus
    {
        bool InProgress { get; }
        IITTrackCollection Tracks { get; }
    }

    /// <summary>Tracks, numbered from 1.</summary>
    public interface IITTrackCollection
    {
        int Count { get; }
        IITTrack this[int index] { get; }

        /// <summary>The track with this persistent ID, or null.</summary>
        IITTrack get_ItemByPersistentID(int highID, int lowID);
    }

    public interface IITTrack
    {
        string Name { get; set; }
        string Artist { get; set; }
        string Album { get; set; }
        string Genre { get; set; }
        int TrackNumber { get; set; }
        int TrackCount { get; set; }
        int DiscNumber { get; set; }
        int DiscCount { get; set; }
        /// <summary>0 to 100 (20 a star).</summary>
        int Rating { get; set; }
        int PlayedCount { get; set; }
        DateTime PlayedDate { get; set; }
        /// <summary>Where play starts, in the unit the app writes.</summary>
        int Start { get; set; }
        /// <summary>Where play stops, in the unit the app writes.</summary>
        int Finish { get; set; }

        /// <summary>Removes the track from the library and from every playlist.</summary>
        void Delete();
    }

    /// <summary>The library's source of playlists.</summary>
    public interface IITSource
    {
        IITPlaylistCollection Playlists { get; }
    }

    public interface IITPlaylistCollection
    {
        /// <summary>The first playlist with this name, or null.</summary>
        IITUserPlaylist this[string name] { get; }
    }

    public interface IITUserPlaylist
    {
        void AddTrack(IITTrack track);
    }

    /// <summary>
    /// The stand-in program: one empty library per instance.
    /// </summary>
    public class iTunesAppClass : iTunesApp
    {
        private readonly Library _Library = new Library();

        public IITLibraryPlaylist LibraryPlaylist
        {
            get { return _Library; }
        }

        public IITSource LibrarySource
        {
            get { return _Library; }
        }

        public IITUserPlaylist CreatePlaylist(string playlistName)
        {
            if (playlistName == null)
                throw new ArgumentNullException("playlistName");

            var playlist = new UserPlaylist(_Library, playlistName);
            _Library.UserPlaylists.Add(playlist);
            return playlist;
        }

        public void GetITObjectPersistentIDs(object iObject, out int highID, out int lowID)
        {
            var track = iObject as Track;
            if (track == null || track.Library != _Library)
                throw new ArgumentException("Not a track of this library", "iObject");

            highID = (int)(track.PersistentID >> 32);
            lowID = unchecked((int)track.PersistentID);
        }
    }

    /// <summary>The tracks and playlists; it is both the library playlist and the source.</summary>
    internal sealed class Library : IITLibraryPlaylist, IITSource, IITPlaylistCollection
    {
        private readonly Random _Random = new Random();

        public readonly List<Track> TrackList = new List<Track>();
        public readonly List<UserPlaylist> UserPlaylists = new List<UserPlaylist>();

        public IITTrackCollection Tracks
        {
            get { return new TrackCollection(this, TrackList); }
        }

        IITPlaylistCollection IITSource.Playlists
        {
            get { return this; }
        }

        public IITUserPlaylist this[string name]
        {
            get { return UserPlaylists.Find(p => p.Name == name); }
        }

        public IITOperationStatus AddFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return null;

            var track = new Track(this, NewPersistentID(), Path.GetFileNameWithoutExtension(filePath));
            TrackList.Add(track);
            return new OperationStatus(new TrackCollection(this, new List<Track> { track }));
        }

        public Track Find(long persistentID)
        {
            return TrackList.Find(t => t.PersistentID == persistentID);
        }

        public void Remove(Track track)
        {
            TrackList.Remove(track);
            foreach (UserPlaylist playlist in UserPlaylists)
                playlist.TrackList.RemoveAll(t => t == track);
        }

        private long NewPersistentID()
        {
            var bytes = new byte[8];
            long id;
            do
            {
                _Random.NextBytes(bytes);
                id = BitConverter.ToInt64(bytes, 0);
            }
            while (id == 0 || Find(id) != null);
            return id;
        }
    }

    internal sealed class TrackCollection : IITTrackCollection
    {
        private readonly Library _Library;
        private readonly List<Track> _Tracks;

        public TrackCollection(Library library, List<Track> tracks)
        {
            _Library = library;
            _Tracks = tracks;
        }

        public int Count
        {
            get { return _Tracks.Count; }
        }

        public IITTrack this[int index]
        {
            get
            {
                if (index < 1 || index > _Tracks.Count)
                    throw new ArgumentOutOfRangeException("index", index, "Tracks are numbered from 1 to Count");
                return _Tracks[index - 1];
            }
        }

        public IITTrack get_ItemByPersistentID(int highID, int lowID)
        {
            long id = ((long)highID << 32) | (uint)lowID;
            return _Tracks.Find(t => t.PersistentID == id);
        }
    }

    internal sealed class OperationStatus : IITOperationStatus
    {
        public OperationStatus(IITTrackCollection tracks)
        {
            Tracks = tracks;
        }

        /// <summary>Imports finish before AddFile returns.</summary>
        public bool InProgress
        {
            get { return false; }
        }

        public IITTrackCollection Tracks { get; private set; }
    }

    internal sealed class Track : IITTrack
    {
        public readonly Library Library;
        public readonly long PersistentID;

        public Track(Library library, long persistentID, string name)
        {
            Library = library;
            PersistentID = persistentID;
            Name = name;
            Artist = "";
            Album = "";
            Genre = "";
        }

        public string Name { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        public string Genre { get; set; }
        public int TrackNumber { get; set; }
        public int TrackCount { get; set; }
        public int DiscNumber { get; set; }
        public int DiscCount { get; set; }
        public int Rating { get; set; }
        public int PlayedCount { get; set; }
        public DateTime PlayedDate { get; set; }
        public int Start { get; set; }
        public int Finish { get; set; }

        public void Delete()
        {
            Library.Remove(this);
        }
    }

    internal sealed class UserPlaylist : IITUserPlaylist
    {
        private readonly Library _Library;

        public readonly string Name;
        public readonly List<Track> TrackList = new List<Track>();

        public UserPlaylist(Library library, string name)
        {
            _Library = library;
            Name = name;
        }

        public void AddTrack(IITTrack track)
        {
            var libraryTrack = track as Track;
            if (libraryTrack == null || !_Library.TrackList.Contains(libraryTrack))
                throw new ArgumentException("Not a track of this library", "track");
            TrackList.Add(libraryTrack);
        }
    }
}
