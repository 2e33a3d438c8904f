/*
 * Drives the progress page of a media copy: it starts an asynchronous copy of the selected tracks
 * to a folder or to iTunes, then mirrors the operation's progress into bindable properties that
 * the XAML view displays. The copy operation posts notifications, and HandleOperationNotification
 * filters them to the current operation, posts the counter and progress bar refresh to the
 * dispatcher, and for the iTunes-specific notifications does the iTunes work itself through the
 * iTunesLib COM interface. Every COM call runs in a retry loop of up to ten attempts, and
 * _HandleiTunesError decides whether an exception ends the loop or allows another attempt. The
 * shared fields _CurrentOperation and _CurrentImportData are set only while one iTunes step runs,
 * and _Stop carries stop requests from the button or from fatal iTunes errors to the next
 * notification.
 */
using System;

using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

using BasicObject          = NORSANEX.BasicObject;
using NORSANEXToolKit          = NORSANEX.NORSANEXToolKit;
using Error                = NORSANEX.Error;
using L10N                 = NORSANEX.Helpers.L10N;
using Notification         = NORSANEX.Notification;
using Operation            = NORSANEX.Operation;
using iTunesLib;
using iTun                 = Externals.Helpers.iTunes;
using Img                  = Externals.Helpers.Image;
using User32               = NORSANEX.Interop.User32;

using DialogBoxX           = Externals.UICustom.DialogBox.DialogBoxWindow;
using MediaTrack           = NORSANEX.MediaTrack;
using MediaPlaylist        = NORSANEX.MediaPlaylist;
using PreferenceMediaCopyDestination = DiskAid.Properties.Settings.PreferenceMediaCopyDestination;
using PreferenceMediaCopyiTunesImportOptions = DiskAid.Properties.Settings.PreferenceMediaCopyiTunesImportOptions;
using Notifications         = NORSANEX.Notifications;
using GenericObserver      = NORSANEX.Notifications.GenericObserver;

using RoutedEventArgs      = System.Windows.RoutedEventArgs;
using MediaOperationCopyToComputer = NORSANEX.MediaOperationCopyToComputer;
using MediaOperationImportIniTunesData = NORSANEX.MediaOperationImportIniTunesData;
using Decimal = System.Decimal;
using Regex = System.Text.RegularExpressions.Regex;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.IO.Compression;
using Microsoft.Win32;
using System.Threading;


namespace DiskAid.Datasets.Media.MediaCopyWindow
{
// ==================================================
// MediaCopyProgressViewController

	public partial class MediaCopyProgressViewController : MediaCopyViewController
	{

// Constants
		public static readonly DependencyProperty ProgressStatusImagePathProperty = DependencyProperty.Register( "ProgressStatusImagePath" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		/// <summary>
		/// These string dependency properties back the texts and image paths the view binds to;
		/// each defaults to null until the constructor, the Loaded handler or a notification sets
		/// it.
		/// </summary>
		public static readonly DependencyProperty DestinationIconPathProperty = DependencyProperty.Register( "DestinationIconPath" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		public static readonly DependencyProperty StatusProperty = DependencyProperty.Register( "Status" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		public static readonly DependencyProperty StatusTotalProperty = DependencyProperty.Register( "StatusTotal" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		public static readonly DependencyProperty StatusProcessedProperty = DependencyProperty.Register( "StatusProcessed" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		public static readonly DependencyProperty StatusRemainingProperty = DependencyProperty.Register( "StatusRemaining" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		public static readonly DependencyProperty StatusDuplicatesProperty = DependencyProperty.Register( "StatusDuplicates" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );

		public static readonly DependencyProperty StatusProcessedSizeProperty = DependencyProperty.Register( "StatusProcessedSize" , typeof( string ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( null ) );


		/// <summary>
		/// The progress bar properties are registered as long, so their defaults are written as
		/// (long)0, because WPF rejects a default value whose type differs from the registered
		/// property type.
		/// </summary>
		public static readonly DependencyProperty ProgressBarIsIndeterminateProperty = DependencyProperty.Register( "ProgressBarIsIndeterminate" , typeof( bool ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata(false) );

		public static readonly DependencyProperty ProgressBarMinValueProperty = DependencyProperty.Register( "ProgressBarMinValue" , typeof( long ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( (long)0 ) );

		public static readonly DependencyProperty ProgressBarMaxValueProperty = DependencyProperty.Register( "ProgressBarMaxValue" , typeof( long ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( (long)0 ) );

		public static readonly DependencyProperty ProgressBarValueProperty = DependencyProperty.Register( "ProgressBarValue" , typeof( long ) , typeof( MediaCopyProgressViewController ) , new PropertyMetadata( (long)0 ) );

	// Properties ---------------------------------
		public string ProgressStatusImagePath
		{
			// Each wrapper below only reads or writes its dependency property, and these objects
			// belong to the UI thread, so values derived from notifications are assigned inside
			// Dispatcher.BeginInvoke.
			get { return ( string )this.GetValue( ProgressStatusImagePathProperty ); }
			set { this.SetValue( ProgressStatusImagePathProperty , value ); }
		}

		public string DestinationIconPath
		{
			get { return ( string )this.GetValue( DestinationIconPathProperty ); }
			set { this.SetValue( DestinationIconPathProperty , value ); }
		}

		public string Status
		{
			get { return ( string )this.GetValue( StatusProperty ); }
			// Headline text of the page; the notification handler replaces it with the operation's
			// CopyMessage, and at the end with its final Message, but only when those are
			// non-empty.
			set { this.SetValue( StatusProperty , value ); }
		}

		public string StatusTotal
		{
			get { return ( string )this.GetValue( StatusTotalProperty ); }
			set { this.SetValue( StatusTotalProperty , value ); }
		}

		public string StatusProcessed
		{
			get { return ( string )this.GetValue( StatusProcessedProperty ); }
			set { this.SetValue( StatusProcessedProperty , value ); }
		}

		public string StatusRemaining
		{
			get { return ( string )this.GetValue( StatusRemainingProperty ); }
			set { this.SetValue( StatusRemainingProperty , value ); }
		}

		public string StatusDuplicates
		{
			get { return ( string )this.GetValue( StatusDuplicatesProperty ); }
			set { this.SetValue( StatusDuplicatesProperty , value ); }
		}

		public string StatusProcessedSize
		{
			get { return ( string )this.GetValue( StatusProcessedSizeProperty ); }
			set { this.SetValue( StatusProcessedSizeProperty , value ); }
		}

		public bool ProgressBarIsIndeterminate
		{
			get { return ( bool )this.GetValue( ProgressBarIsIndeterminateProperty ); }
			set { this.SetValue( ProgressBarIsIndeterminateProperty , value ); }
		}

		public long ProgressBarMinValue
		{
			get { return ( long )this.GetValue( ProgressBarMinValueProperty ); }
			set { this.SetValue( ProgressBarMinValueProperty , value ); }
		}

		public long ProgressBarMaxValue
		{
			get { return ( long )this.GetValue( ProgressBarMaxValueProperty ); }
			set { this.SetValue( ProgressBarMaxValueProperty , value ); }
		}

		public long ProgressBarValue
		{
			get { return ( long )this.GetValue( ProgressBarValueProperty ); }
			set { this.SetValue( ProgressBarValueProperty , value ); }
		}

	// Lifecycle ----------------------------------
		public MediaCopyProgressViewController( MediaCopyOptions options ) : base( options )
		{
			// The bar starts indeterminate and every counter reads "0" until the first
			// notification brings real totals.
			this.ProgressBarIsIndeterminate			= true;
			this.ProgressBarMaxValue					= 0;
			this.ProgressBarMinValue					= 0;
			this.ProgressBarValue						= 0;

			this.Status						= L10N.Localize( "MediaCopyCopyStart"	);
			this.StatusTotal				= "0";
			this.StatusDuplicates			= "0";
			this.StatusProcessed			= "0";
			this.StatusRemaining			= "0";

			// The copy starts from the Loaded handler rather than here, so named elements such as
			// _TextBlockDuplicateTitle exist when they are first used.
			this.Loaded += this._MediaCopyProgressView_OnLoaded;

			InitializeComponent();
		}

		~MediaCopyProgressViewController()
		{
			// Removes the notification observer if it is still registered;
			// UnsubscribeToOperationNotifications returns at once when _OperationObserver is
			// already null.
			this.UnsubscribeToOperationNotifications();
		}

		private void _MediaCopyProgressView_OnLoaded( object sender , RoutedEventArgs e )
		{
			// Detaching first means the copy starts only once, even if WPF raises Loaded again
			// when the view is reattached.
			this.Loaded -= this._MediaCopyProgressView_OnLoaded;

			this.ProgressStatusImagePath		= Img.FullPathForImageNamed( "MediaCopyStepCopy" );

			// The destination decides the icon and the caption of the duplicates counter; the
			// counter's value is chosen the same way in HandleOperationNotification.
			if ( _Options.Destination == PreferenceMediaCopyDestination.iTunes )
			{
				this.DestinationIconPath		= Img.FullPathForImageNamed( "MediaCopyiTunesIcon" );
				this._TextBlockDuplicateTitle.Text	= L10N.Localize( "MediaCopyDuplicatesiTunes" );
			}
			else
			{
				this.DestinationIconPath		= Img.FullPathForImageNamed( "MediaCopyDownloadIcon" );
				this._TextBlockDuplicateTitle.Text	= L10N.Localize( "MediaCopyDuplicatesFolder" );
			}

			// Starts the asynchronous operation; from here on progress arrives only through
			// HandleOperationNotification.
			_CopyTracks();
            
		}

        /// <summary>
        /// Runs on the LaunchiTunes notification: it imports a bundled sound file as a throwaway
        /// track to test whether iTunes copies imported files into its own media folder, tells the
        /// operation through copyToiTunesMediaFolder whether it must copy them there itself, then
        /// removes the throwaway track from the library and from disk.
        /// </summary>
        private void _ImportDummyTrack()
        {
            // If the launch fails the method returns before copyToiTunesMediaFolder is called, so
            // the operation keeps whatever setting it already had.
            Boolean res = NORSANEX.Singleton<iTun>.Instance.Launch();

            if (res == false)
                return;

            // Launching iTunes may take focus, so activating the main window is queued on the
            // dispatcher to bring this app back to the front.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                Application.Current.MainWindow.Activate();
            }));

            // The file this import is expected to produce if iTunes places its own copy in the
            // media folder; its existence after the import is the only signal tested below.
            String dummyItemPath = _Options.ITunesMediaFolder + @"\Music\Unknown Artist\Unknown Album\Beep.mp3";

            // Deletes a file left by an earlier run, otherwise File.Exists below would be true
            // whatever this import did.
            _RemoveAllDummyTracks(dummyItemPath);

            // import dummy file in itunes
            IITTrack dummyTrack;
            var dummyMediaTrack = new MediaTrack();
            // This FileType marker makes _ImportTrackIniTunes skip metadata writing and error
            // reporting for this track.
            dummyMediaTrack.FileType = "DummyTrack";
            dummyMediaTrack.ITunesImportPath = NORSANEX.Config.getInstance().resourcesFolder() + @"\Sounds\Beep.mp3";
            dummyTrack = _ImportTrackIniTunes(dummyMediaTrack);

            // if itunes did not copy the dummy track into its media folder, the operation copies the files there itself
            if (File.Exists(dummyItemPath) == true)
            {
                _Operation.copyToiTunesMediaFolder(false);
            }
            else
            {
                _Operation.copyToiTunesMediaFolder(true);
            }

            // dummyTrack may be null if the import failed; _RemoveTrackFromiTunes then does
            // nothing and only the file is deleted.
            _RemoveTrackFromiTunes(dummyTrack);
            _RemoveAllDummyTracks(dummyItemPath);
        }

        /// <summary>
        /// Best-effort removal: a missing file is skipped and any exception from File.Delete is
        /// swallowed, so cleanup never interrupts the copy.
        /// </summary>
        private void _RemoveAllDummyTracks(string path)
        {
            if (File.Exists(path) == true)
            {
                try
                {
                    File.Delete(path);
                }
                catch {}
            }
        }

        /// <summary>
        /// Recreates in iTunes each source playlist that has at least one track among the
        /// operation's processed tracks, matching by Uid, then adds every member that
        /// _GetiTunesTrack can find by its stored persistent ID.
        /// </summary>
        private void _CopyPlaylists()
        {
            foreach (MediaPlaylist playlist in _Options.MediaManager.Playlists)
            {
                Boolean found = false;

                //if at least one track of playlist has been copied => import playlist
                foreach (MediaTrack t1 in playlist.Tracks)
                {
                    // This compares every playlist track with every processed track; the break
                    // leaves only this inner loop, but found stays true once any match is seen.
                    foreach (MediaTrack t2 in _CurrentOperation.ProcessedTracks)
                    {
                        if (t2.Uid == t1.Uid)
                        {
                            found = true;
                            break;
                        }
                    }
                }

                if (found)
                {
                    // May return a new playlist under a suffixed name when one with this name
                    // already exists, or null when iTunes is missing or the error was handled.
                    IITUserPlaylist iTunesPlaylist = this._CreatePlaylist(playlist.Name);
                    if (iTunesPlaylist != null)
                    {
                        foreach (MediaTrack track in playlist.Tracks)
                        {
                            // Tracks that never received a 16-character persistent ID, for example
                            // because their import failed, come back null here and are left out of
                            // the playlist.
                            IITTrack iTunesTrack = this._GetiTunesTrack(track.ITunesLibraryPersistentID);
                            if (iTunesTrack != null)
                            {
                                this._AddTrackToPlaylist(iTunesPlaylist, iTunesTrack);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the file at track.ITunesImportPath to the iTunes library, waits for iTunes to
        /// finish, copies the metadata onto the new track unless it is the dummy track, and returns
        /// the iTunes track, or null when iTunes is unavailable, the add returned no status, or a
        /// handled error ended the attempts.
        /// </summary>
        IITTrack _ImportTrackIniTunes( MediaTrack track )
        {
            if (!NORSANEX.Singleton<iTun>.Instance.IsRunning())
            {
                NORSANEX.Singleton<iTun>.Instance.Launch();
            }

            // Clears the busy flag that _HandleiTunesError may have set earlier; _CurrentOperation
            // must already be set by the caller, as both callers do before calling.
            _CurrentOperation.iTunesIsBusy(false);

            var iTunesApp = NORSANEX.Singleton<iTun>.Instance.iTApp;
            if (iTunesApp == null)
                return null;

            bool isDummyTrack = false;
            if(track.FileType == "DummyTrack")
            {
                isDummyTrack = true;
            }
            var error = new Error();        
            IITTrack iTunesTrack = null;
            int maxAttempt = 10;
            for( int attempts = 0 ; attempts < maxAttempt ; ++attempts )
            {
                try
                {            
                    // AddFile returns a status object, and the loop below polls it every 10 ms
                    // until InProgress is false, blocking the calling thread for the whole import.
                    IITOperationStatus operationStatus = iTunesApp.LibraryPlaylist.AddFile( track.ITunesImportPath );

                    while( operationStatus != null && operationStatus.InProgress == true)
                    {
                        System.Threading.Thread.Sleep(10);
                    }

                    // A null status ends the attempts at once; for real tracks a generic error is
                    // recorded on the current import data so it appears in the logs.
                    if (operationStatus == null)
                    {
                        if (!isDummyTrack && _CurrentImportData != null)
                        {
                            error.setInfo("", -1, "n/a");
                            _CurrentImportData.error(error);
                        }
                        break;
                    }

                    if(operationStatus.Tracks != null && 
                       operationStatus.Tracks.Count > 0)
                    {
                        // Index 1 is read only after Count > 0 is checked; the boolean from
                        // _SetiTunesTrackMetaData is ignored, so the track is returned even when
                        // some fields could not be written.
                        iTunesTrack = operationStatus.Tracks[1];
                        if (iTunesTrack != null)
                        {
                            if (!isDummyTrack) { 
                                this._SetiTunesTrackMetaData( iTunesTrack , track );
                            }
                        }
                    }
                }

                catch( Exception e )
                {
                    // A handled error gives up and returns null; an unhandled one retries the
                    // whole AddFile, up to ten attempts in total, after which the last iTunesTrack
                    // value, possibly null, is returned.
                    bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
                    if( handled == true )
                    {
                        return null;
                    }
                    continue;
                }
                // Reached only after an attempt without exception, so success or a non-null status
                // with no tracks both end the loop.
                break;
            }

            return iTunesTrack;
        }

		/// <summary>
		/// Deletes the track from the iTunes library with up to ten attempts; a null track is
		/// ignored, and a handled error ends the attempts silently.
		/// </summary>
		void _RemoveTrackFromiTunes( IITTrack track )
		{
            if (track != null)
            {
                for (int attempts = 0; attempts < 10; ++attempts)
                {
                    try
                    {
                        track.Delete();
                    }
                    catch (Exception e)
                    {
                        bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
                        if (handled == true)
                        {
                            break;
                        }
                        continue;
                    }
                    break;
                }
            }
		}

        /// <summary>
        /// Writes the MediaTrack's fields onto the iTunes track in a fixed order through
        /// _SetiTunesTrackFieldValue and stops at the first field that fails, so fields after the
        /// failing one keep their iTunes values.
        /// </summary>
        bool _SetiTunesTrackMetaData( IITTrack iTunesTrack , MediaTrack track ) 
        {        	
            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Name" 			, track.Title				) == false )
            {
            	return false;
            }
        
            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Artist" 		, track.Artist				) == false )
            {
            	return false;
            }
        
            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Album" 			, track.Album				) == false )
            {
            	return false;
            }
        
            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Genre" 			, track.Genre				) == false )
            {
            	return false;
            }

            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "TrackNumber" 	, track.TrackNumber			) == false )
            {
            	return false;
            }

            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "TrackCount" 	, track.TrackCount			) == false )
            {
                return false;
            }

            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "DiscNumber" 	, track.DiscNumber			) == false )
            {
            	return false;
            }

            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "DiscCount" 	, track.DiscCount			) == false )
            {
                return false;
            }

            // Ratings, play counts and last-played date are written only when the matching flag is
            // set in the iTunes import options; the other fields are always written.
            if ( ( ( PreferenceMediaCopyiTunesImportOptions )_Options.ITunesImportOptions ).HasFlag( PreferenceMediaCopyiTunesImportOptions.Ratings ) == true )
            {
                if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Rating" 			, track.Rating				) == false )
                {
                    return false;
                }
            }

            if ( ( ( PreferenceMediaCopyiTunesImportOptions )_Options.ITunesImportOptions ).HasFlag( PreferenceMediaCopyiTunesImportOptions.Plays ) == true )
            {
                if ( this._SetiTunesTrackFieldValue( iTunesTrack , "PlayedCount" 	, track.PlayCount		) == false )
                {
                    return false;
                }
            }

            if ( ( ( PreferenceMediaCopyiTunesImportOptions )_Options.ITunesImportOptions ).HasFlag( PreferenceMediaCopyiTunesImportOptions.LastPlayed ) == true )
            {
                // A TimePlayed exactly equal to either of these two dates is not written; any
                // other value, including the default DateTime, is passed on to PlayedDate.
                DateTime baseDate = new DateTime( 1970 , 1 , 1 );
                DateTime baseDate2 = new DateTime( 2001 , 1 , 1 );
                if ( track.TimePlayed.CompareTo( baseDate ) != 0 )
                {
                    if ( track.TimePlayed.CompareTo( baseDate2 ) != 0 )
                    {
                        if ( this._SetiTunesTrackFieldValue( iTunesTrack , "PlayedDate" 	, track.TimePlayed	) == false )
                        {
                            return false;
                        }
                    }
                }
            }

            // Start and Finish are always written, converted to integers by
            // _SetiTunesTrackFieldValue.
            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Start" 			, track.StartTime 			) == false )
            {
                return false;
            }

            if ( this._SetiTunesTrackFieldValue( iTunesTrack , "Finish" 		, track.StopTime 			) == false )
            {
                return false;
            }
        
            return true;
        }

        /// <summary>
        /// Sets one iTunes track property chosen by key, with up to ten attempts; it returns true
        /// after one attempt without exception, false when a handled error or ten unhandled ones
        /// end it. SkippedCount, SkippedDate and unknown keys set nothing but still return true.
        /// </summary>
        bool _SetiTunesTrackFieldValue( IITTrack iTunesTrack , string key , object value )
        {        	
			int maxAttempt = 10;
			for( int attempts = 0 ; attempts < maxAttempt ; ++attempts )
			{       	
				try
				{
					if ( key == "Name" )
					{
		                iTunesTrack.Name = (string )value;
					}
					else if ( key == "Artist" )
					{
		                iTunesTrack.Artist = (string )value;
					}
					else if ( key == "Album" )
					{
		                iTunesTrack.Album = (string )value;
					}
					else if ( key == "Genre" )
					{
		                iTunesTrack.Genre = (string )value;
					}
					else if ( key == "Rating" )
					{
		                // The stored rating is scaled by 20 and rounded, so a rating of 4 becomes
		                // 80 and 3.5 becomes 70.
		                iTunesTrack.Rating = (int )System.Math.Round( (double )Convert.ToDouble( value ) * 20 , 0 );
					}
					else if ( key == "PlayedCount" )
					{
		                // Convert.ToInt32 accepts any convertible boxed number here; a value it
		                // cannot convert throws inside the try and goes through _HandleiTunesError
		                // like a COM error.
		                iTunesTrack.PlayedCount = Convert.ToInt32( value );
					}
					else if ( key == "PlayedDate" )
					{
		                // Unlike the numeric keys, this direct cast needs value to be a boxed
		                // DateTime.
		                iTunesTrack.PlayedDate = (DateTime)value;
					}
					else if ( key == "SkippedCount" )
					{
					}
					else if ( key == "SkippedDate" )
					{
					}
					else if ( key == "Start" )
					{
		                iTunesTrack.Start = Convert.ToInt32( value );
					}
					else if ( key == "Finish" )
					{
		                iTunesTrack.Finish = Convert.ToInt32( value );
					}
					else if ( key == "TrackNumber" )
					{
		                iTunesTrack.TrackNumber = Convert.ToInt32( value );
					}
					else if ( key == "TrackCount" )
					{
		                iTunesTrack.TrackCount = Convert.ToInt32( value );
					}
					else if ( key == "DiscNumber" )
					{
		                iTunesTrack.DiscNumber = Convert.ToInt32( value );
					}
					else if ( key == "DiscCount" )
					{
		                iTunesTrack.DiscCount = Convert.ToInt32( value );
					}
				}

				catch( Exception e )
				{
					// Same retry rule as the other iTunes helpers: a handled error returns false
					// at once, otherwise the next attempt runs.
					bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
					if ( handled == true)
					{					
						return false;
					}
					continue;
				}
				return true;
			}
                
            return false;
        }

        /// <summary>
        /// Returns a new user playlist for playlistName, or null when iTunes is not available or a
        /// handled error ends the attempts.
        /// </summary>
        IITUserPlaylist _CreatePlaylist( string playlistName )
        {
            var iTunesApp = NORSANEX.Singleton<iTun>.Instance.iTApp;
            if (iTunesApp == null)
                return null;

            IITUserPlaylist iTunesPlaylist = null;
            int maxAttempt = 10;
            for( int attempts = 0 ; attempts < maxAttempt ; ++attempts )
            {
				try
				{          
					// Looks up an existing playlist by name in the library source; the result
					// decides which name the new playlist gets.
					iTunesPlaylist = (IITUserPlaylist)iTunesApp.LibrarySource.Playlists[ playlistName ];
					if( iTunesPlaylist == null )
					{
						iTunesPlaylist = (IITUserPlaylist)iTunesApp.CreatePlaylist( playlistName );
					}
					else
					{
						// An existing playlist is never reused: a second playlist with a suffixed
						// name is created instead, so tracks are never added to a playlist that
						// already existed.
						iTunesPlaylist = (IITUserPlaylist)iTunesApp.CreatePlaylist( playlistName + " DiskAid" );
					}
				}

				catch( Exception e )
				{
					bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
					if ( handled == true)
					{					
						return null;
					}
					continue;
				}
				break;
			}
		
			return iTunesPlaylist;
		}

		/// <summary>
		/// Adds one track to the playlist with up to ten attempts; true on success, false when a
		/// handled error or ten unhandled errors end the attempts.
		/// </summary>
		bool _AddTrackToPlaylist( IITUserPlaylist iTunesPlaylist , IITTrack iTunesTrack )
		{
			int maxAttempt = 10;
			for( int attempts = 0 ; attempts < maxAttempt ; ++attempts )
			{
				try
				{
					iTunesPlaylist.AddTrack( iTunesTrack );			
				}

				catch( Exception e )
				{
                    bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
					if ( handled == true)
					{					
						return false;
					}
					continue;
				}
				return true;
			}
		
            return false;
		}

        /// <summary>
        /// Reads the track's 64-bit persistent ID as two 32-bit halves and returns it as 16
        /// hexadecimal characters, or "" when iTunes is missing or a handled error ends the
        /// attempts.
        /// </summary>
        private string _GetiTunesTrackPersistentID(IITTrack iTunesTrack)
        {
            var iTunesApp = NORSANEX.Singleton<iTun>.Instance.iTApp;
            if (iTunesApp == null)
                return "";
            
            string id = "";

            int maxAttempt = 10;
            for (int attempts = 0; attempts < maxAttempt; ++attempts)
            {
                try
                {
                    int high;
                    int low;
                    iTunesApp.GetITObjectPersistentIDs(iTunesTrack, out high, out low);
                    // Each half is padded to eight uppercase hex digits, so high 255 and low -1
                    // give "000000FF" + "FFFFFFFF" = "000000FFFFFFFFFF"; _GetiTunesTrack splits
                    // this same layout back apart.
                    id = high.ToString("X8") + low.ToString("X8");
                }

                catch (Exception e)
                {
                    bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
                    if (handled == true)
                    {
                        return "";
                    }
                    continue;
                }
                break;
            }

            return id;
        }

        /// <summary>
        /// Finds a library track from the 16-character ID made by _GetiTunesTrackPersistentID,
        /// returning null when iTunes is missing, the length is not 16, or a handled error ends the
        /// attempts.
        /// </summary>
        private IITTrack _GetiTunesTrack(string persistentID)
        {
            var iTunesApp = NORSANEX.Singleton<iTun>.Instance.iTApp;
            if (iTunesApp == null)
                return null;

            var hexString = persistentID.Split(',');
            // Only the length is checked, so "000000FFFFFFFFFF" passes while an empty or
            // 15-character ID returns null.
            if (persistentID.Length != 16)
                return null;

            IITTrack iTunesTrack = null;

            int maxAttempt = 10;
            // Eight hex digits parse with two's complement, so "FFFFFFFF" gives -1, matching the
            // value it was made from; this parsing runs outside the retry loop, so a non-hex
            // character throws to the caller instead of reaching _HandleiTunesError.
            Int32 high = Int32.Parse(persistentID.Substring(0, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
            Int32 low = Int32.Parse(persistentID.Substring(8, 8), System.Globalization.NumberStyles.AllowHexSpecifier);                    
            for (int attempts = 0; attempts < maxAttempt; ++attempts)
            {
                try
                {
                    iTunesTrack = iTunesApp.LibraryPlaylist.Tracks.get_ItemByPersistentID(high, low);
                }
                catch (Exception e)
                {
                    bool handled = this._HandleiTunesError(e.Message, e.StackTrace);
                    if (handled == true)
                    {
                        return null;
                    }
                    continue;
                }

                break;
            }
            
            return iTunesTrack;
        }

        /// <summary>
        /// Classifies an iTunes exception by its message. A true result makes the calling helper
        /// give up at once; false lets it try again. Only the branch matching "0xA0040203" returns
        /// false.
        /// </summary>
        bool _HandleiTunesError(string message, string stackTrace)
        {
            bool handled = false;

            var error = new Error();
            // These messages mark the current operation as busy through iTunesIsBusy(true) and end
            // the caller's attempts; _ImportTrackIniTunes clears that flag again on its next call.
            if (message.Contains("RPC_E_SERVERCALL_RETRYLATER") || message.Contains("HRESULT: 0x800706BA") == true)
            {
                if (_CurrentOperation != null)
                {
                    _CurrentOperation.iTunesIsBusy(true);
                }
                handled = true;
            }
            else if (message.Contains("HRESULT: 0x80004002"))
            {
                // Records the error on the current import data, shows a modal error dialog and
                // sets _Stop, so the next notification from the operation stops it.
                error.setInfo("", -1, "There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to update to the latest version of iTunes, reinstall iTunes or use the tool iTunes COM Fix (http://www.binaryfortress.com/iTunes-COM-Fix/) to take care of this issue.");
                if (_CurrentImportData != null)
                    _CurrentImportData.error(error);
                DialogBoxX.ShowDialogBoxError("iTunes COM Communication issue", error.Message, null);
                _Stop = true;
                handled = true;
            }
            else if (message.Contains("iTunesLib.iTunesAppClass.get_LibraryPlaylist()"))
            {
                error.setInfo("", -1, "There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to update to the latest version of iTunes or reinstall iTunes.");
                if (_CurrentImportData != null)
                    _CurrentImportData.error(error);
                DialogBoxX.ShowDialogBoxError("iTunes COM Communication issue", error.Message, null);
                _Stop = true;
                handled = true;
            }
            else if (message.Contains("0xA0040203"))
            {
                // The only case that allows another attempt: it waits 200 ms and returns false.
                System.Threading.Thread.Sleep(200);
            }
            else
            {
                // Any other message is recorded with its stack trace and treated as handled, so an
                // unrecognised error ends the caller's attempts.
                error.setInfo("", -1, message + " Stacktrace:" + stackTrace);
                if(_CurrentImportData != null)
                    _CurrentImportData.error(error);
                handled = true;
            }

            return handled;
        }

        
        
// Notifications ------------------------------

		public void SubscribeToOperationNotifications()
		{
			// Creates a new observer and overwrites _OperationObserver without removing an earlier
			// one, which is why _CopyTracks unsubscribes first.
			_OperationObserver = new GenericObserver( this.HandleOperationNotification , new String[]{
				Operation.NotificationOperationStarted ,
				Operation.NotificationOperationInProgress ,
				Operation.NotificationOperationEnded ,
				Operation.NotificationOperationPaused ,
				Operation.NotificationOperationResumed ,
				MediaOperationCopyToComputer.NotificationOperationLaunchiTunes,
				MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes,
				MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes,
			});
		}

		public void UnsubscribeToOperationNotifications()
		{
			if( _OperationObserver == null ){ return; }
			// The names removed here must match the subscription list above, or the left-out
			// notifications would keep reaching this handler.
			_OperationObserver.Remove( new String[]{
				Operation.NotificationOperationStarted ,
				Operation.NotificationOperationInProgress ,
				Operation.NotificationOperationEnded ,
				Operation.NotificationOperationPaused ,
				Operation.NotificationOperationResumed ,
				MediaOperationCopyToComputer.NotificationOperationLaunchiTunes,
				MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes,
				MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes
			});
			_OperationObserver = null;
		}

		/// <summary>
		/// Entry point for every subscribed notification: it ignores notifications without an
		/// operation or for another operation, acts on a pending stop request, posts the UI
		/// refresh, then does the iTunes step or the end-of-copy handling that the notification
		/// name calls for.
		/// </summary>
		public void HandleOperationNotification( Notification notification )
		{
			if ( notification.infos().ContainsKey( Operation.NotificationInfoKeyOperation ) == false )
			{
				return;
			}

			BasicObject infos = notification.infos()[ Operation.NotificationInfoKeyOperation ];
			if ( infos == null )
			{
				NORSANEX.Debugging.Je.Error( "infos[ Operation.NotificationInfoKeyOperation ] is null..." );
				return;
			}

			MediaOperationCopyToComputer operation = infos.convertToType<MediaOperationCopyToComputer>();
			if ( operation == null )
			{
				NORSANEX.Debugging.Je.Error( "cannot convert NORSANEX.BasicObject to type operation..." );
				return;
			}

			// Only notifications from the operation started by _CopyTracks are handled; reference
			// comparison is used.
			if ( operation != _Operation )
			{
				return;
			}

            // A stop requested by the button or by an iTunes error is consumed here: the flag is
            // reset, the operation is stopped, and this notification causes no UI update or iTunes
            // work.
            if (this._Stop == true)
            {
                this._Stop = false;
                operation.stop();
                return;
            }

			// The refresh is queued asynchronously, so the iTunes work below runs at once on the
			// notifying thread without waiting for it.
			this.Dispatcher.BeginInvoke( new Action( () => {           
							this.StatusTotal 	= operation.TotalItems.ToString();
							// Processed is derived rather than reported: with 10 total items and 3
							// remaining the view shows 7.
							this.StatusProcessed	= ( operation.TotalItems - operation.RemainingItems ).ToString();

							if ( this._Options.Destination == PreferenceMediaCopyDestination.iTunes )
							{
								// For iTunes the duplicates count comes from the options, counted
								// before the copy, instead of from the operation.
								this.StatusDuplicates = this._Options.NumberOfSelectedTracksAlreadyIniTunes.ToString();
							}
							else
							{
								this.StatusDuplicates = operation.DuplicatedItems.ToString();
							}
							this.StatusRemaining 	= operation.RemainingItems.ToString();

							this.ProgressBarMinValue = 0;
							this.ProgressBarMaxValue = (long)operation.ProgressBarMaxValue;
							this.ProgressBarValue = (long)operation.ProgressBarCurrentValue;

							// The size line appears only mid-transfer: it is blank before any byte
							// is processed and again once processed equals total.
							if ( operation.ProcessedBytes > 0 && operation.ProcessedBytes != operation.TotalBytes )
							{
					            String processed = NORSANEXToolKit.bytesToHumanReadable( operation.ProcessedBytes );
					            String total = NORSANEXToolKit.bytesToHumanReadable( operation.TotalBytes );
								var arguments = new Dictionary<String, String>()
								{
									{ "sizeProcessed" , processed } ,
									{ "sizeTotal" , total } ,
								};
						        this.StatusProcessedSize			= L10N.Localize( "MediaCopyProgressDataSize" , arguments );
							}
							else
							{
						        this.StatusProcessedSize			= "";
							}

							// The operation's progress bar kind is checked on every notification,
							// so the bar can switch between indeterminate and determinate while
							// the copy runs.
							if ( operation.OperationProgressBarKind == Operation.ProgressBarKind.ProgressBarKindIndeterminate )
							{
								this.ProgressBarIsIndeterminate = true;
							}
							else
							{
								this.ProgressBarIsIndeterminate = false;
							}

							string copyMessage = operation.CopyMessage;
							if ( copyMessage != null && copyMessage.Length > 0 )
							{
								this.Status = copyMessage;
							}
						}), (object[])null );

            // Each iTunes step sets _CurrentOperation, locks the operation, does its work and then
            // unlocks and clears it; a notification arriving while another step holds
            // _CurrentOperation is dropped.
            if (notification.name() == MediaOperationCopyToComputer.NotificationOperationLaunchiTunes)
            {
                if (_CurrentOperation != null)
                    return;

                // _ImportTrackIniTunes and _HandleiTunesError read _CurrentOperation while the
                // dummy import runs, so it must be set before the call and cleared only after it.
                _CurrentOperation = operation;
                _CurrentOperation.doLock();
                this._ImportDummyTrack();
                _CurrentOperation.unlock();
                _CurrentOperation = null;
            }

			else if ( notification.name() == MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes)
			{
                if (_CurrentOperation != null)
                    return;

				BasicObject importData = notification.infos()[MediaOperationCopyToComputer.NotificationInfoKeyImportIniTunesData];
				if ( importData == null )
				{
					NORSANEX.Debugging.Je.Error( "infos[ Operation.NotificationInfoKeyImportIniTunesData ] is null..." );
					return;
                }

                // _CurrentImportData stays set during the import so errors can be recorded on it;
                // it is not cleared afterwards.
                _CurrentImportData = importData.convertToType<MediaOperationImportIniTunesData>();
                _CurrentOperation = operation;
                _CurrentOperation.doLock();
                IITTrack res = this._ImportTrackIniTunes(_CurrentImportData.track());
                if (res != null)
                {
                    string id = this._GetiTunesTrackPersistentID(res);
                    // The persistent ID is stored on the source track so that _CopyPlaylists can
                    // later find the imported track through _GetiTunesTrack.
                    _CurrentImportData.track().iTunesLibraryPersistentID(id);
                }
                _CurrentOperation.unlock();
                _CurrentOperation = null;
			}

            else if (notification.name() == MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes)
			{
                if (_CurrentOperation != null)
                    return;

                // When playlist import is not enabled the notification is ignored before any lock
                // is taken.
                if (!_Options.ITunesImportOptions.HasFlag(PreferenceMediaCopyiTunesImportOptions.Playlists))
                    return;

                _CurrentOperation = operation;
                _CurrentOperation.doLock();
                this._CopyPlaylists();
			    _CurrentOperation.unlock();
                _CurrentOperation = null;
			}
			else if ( notification.name() == Operation.NotificationOperationEnded )
			{
				this._Operation = null;

				// Stores the processed tracks into the shared options for the rest of the copy
				// flow, and keeps the operation so _Done shows the logs button and the log window
				// can read it.
				_Options.ProcessedTracks = operation.ProcessedTracks;
                this._Operation = operation;

				if ( this._Options.Destination == PreferenceMediaCopyDestination.iTunes )
				{
					// After an iTunes copy the iTunes window is raised before this window is
					// activated again below.
					User32.BringWindowToFront("iTunes");
				}        

				this.Dispatcher.BeginInvoke( new Action( () => {
					string message = operation.Message;
					if ( message != null && message.Length > 0 )
					{
						this.Status = message;
					}

					// Runs on the UI thread after the final message is set, turning the page into
					// its finished state.
					this._Done();

                    Application.Current.MainWindow.Activate();

				}), (object[])null);
			}
		}

		/// <summary>
		/// Starts the copy: it ensures a single observer and a cleared _Stop before the
		/// asynchronous operation exists, so the operation's notifications reach this view.
		/// </summary>
		void _CopyTracks()
		{
			this.UnsubscribeToOperationNotifications();
            this._Stop = false;
			this.SubscribeToOperationNotifications();

			if ( _Options.Destination == PreferenceMediaCopyDestination.Folder )
			{
                // Folder copies pass the path and the artist and album directory choices; iTunes
                // copies pass only whether playlists are wanted.
                _Operation = _Options.MediaManager.CopyItemsASyncToPath(_Options.TracksToCopy, _Options.FolderPath, _Options.CreateArtistDirectories, _Options.CreateAlbumDirectories);
			}
            else
            {
                bool createPlaylists = ((PreferenceMediaCopyiTunesImportOptions)_Options.ITunesImportOptions).HasFlag(PreferenceMediaCopyiTunesImportOptions.Playlists);
                _Operation = _Options.MediaManager.CopyItemsASyncToiTunes(_Options.TracksToCopy, createPlaylists);
            }
        }

		/// <summary>
		/// Switches the page to its finished state: finish image, hidden bar, logs button when an
		/// operation exists, and the Stop button relabeled as a default Done button.
		/// </summary>
		void _Done()
		{   
            this.ProgressStatusImagePath     = Img.FullPathForImageNamed( "MediaCopyStepFinish" );
			this._ProgressBar.Visibility     = Visibility.Hidden;

			if ( _Operation != null )
			{
                this._ButtonShowLogs.IsEnabled	= true;
                this._ButtonShowLogs.Visibility = Visibility.Visible;
			}

            this._ButtonStop.Content 			= L10N.Localize( "MediaCopyDone" );
            this._ButtonStop.IsDefault          = true;
            this._ButtonStop.IsEnabled          = true;
            // With _Stop set, the next click on the relabeled button closes the copy through
            // MediaCopyStop instead of only requesting a stop.
            this._Stop = true;
		}

		/// <summary>
		/// Opens the log window as a modal dialog owned by this view's window, passing the finished
		/// operation.
		/// </summary>
		void _Button_ShowLogs( object sender , RoutedEventArgs e )
		{
			this._MediaCopyLogWindowContainer = new MediaCopyLogWindowContainer( _Options , _Operation );
			this._MediaCopyLogWindowContainer.Owner = this.Window();
			this._MediaCopyLogWindowContainer.ShowDialog();
		}

		/// <summary>
		/// Two-phase button: while copying, a click only sets _Stop, and the next notification
		/// stops the operation; after _Done has set _Stop, a click closes the copy. The button is
		/// disabled on each click and only _Done enables it again.
		/// </summary>
		void _Button_Stop( object sender, RoutedEventArgs args )
		{
			Button button = (Button)sender;
			button.IsEnabled = false;
			if (this._Stop == true)
			{
				this.MediaCopyPageController.MediaCopyStop( null );
			}
            this._Stop = true;
		}

		/// <summary>
		/// Pending stop request, read and reset in HandleOperationNotification, and set true by
		/// _Done so the button knows the copy is finished.
		/// </summary>
		private bool _Stop = false;

		/// <summary>
		/// Observer created by SubscribeToOperationNotifications; null means no subscription is
		/// active.
		/// </summary>
		GenericObserver _OperationObserver ;
		private MediaCopyLogWindowContainer _MediaCopyLogWindowContainer;
		/// <summary>
		/// The operation started by _CopyTracks; notifications from any other operation are
		/// ignored.
		/// </summary>
		private MediaOperationCopyToComputer _Operation = null;
        /// <summary>
        /// Set only while an iTunes step runs; it doubles as the guard that drops overlapping
        /// iTunes notifications.
        /// </summary>
        private MediaOperationCopyToComputer _CurrentOperation = null;
        /// <summary>
        /// Import data of the track being imported, used to record errors from the iTunes helpers
        /// and to receive the persistent ID.
        /// </summary>
        private MediaOperationImportIniTunesData _CurrentImportData = null;
    }
}
