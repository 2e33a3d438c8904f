/*
 * Runs the copy step of the media copy window. When the view loads, it gathers tracks from the
 * copy options and starts an asynchronous copy to a folder or to iTunes. It then listens to that
 * operation's notifications, pushing counts and progress into bound dependency properties through
 * the Dispatcher. On iTunes-specific notifications it does the iTunes COM work (probe import,
 * track import, playlist creation) while holding the operation's lock, with _CurrentOperation
 * marking the work in progress. A stop request sets _Stop, and the operation is stopped on its
 * next notification. The end notification leads to _Done, which turns the Stop button into a Done
 * button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using NORSANEX.Notifications;
using DiskAid.DialogBox;
using DiskAid.Helpers;
using DiskAid.Properties;

namespace DiskAid.MediaCopyWindow
{
    public partial class MediaCopyProgressViewController : MediaCopyViewController
    {

        // Progress status image
        public static readonly DependencyProperty ProgressStatusImagePathProperty = DependencyProperty.Register("ProgressStatusImagePath", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        /// <summary>
        /// Path of the step image shown at the top; set to the copy step on load and to the finish
        /// step in _Done.
        /// </summary>
        public string ProgressStatusImagePath
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.ProgressStatusImagePathProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.ProgressStatusImagePathProperty, value );
            }
        }

        // Destination icon
        public static readonly DependencyProperty DestinationIconPathProperty = DependencyProperty.Register("DestinationIconPath", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        /// <summary>
        /// Icon for the copy target, chosen on load: an iTunes icon when the destination is iTunes,
        /// otherwise a download icon.
        /// </summary>
        public string DestinationIconPath
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.DestinationIconPathProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.DestinationIconPathProperty, value );
            }
        }

        // MediaCopy Status (top)
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register("Status", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        /// <summary>
        /// Top status line. It starts as the localized start text and is replaced only by non-empty
        /// CopyMessage or end Message values from the operation.
        /// </summary>
        public string Status
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.StatusProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.StatusProperty, value );
            }
        }

        // MediaCopy Status total
        public static readonly DependencyProperty StatusTotalProperty = DependencyProperty.Register("StatusTotal", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        /// <summary>
        /// Counts are kept as strings because they are bound straight to text;
        /// HandleOperationNotification fills them from the operation's item counters.
        /// </summary>
        public string StatusTotal
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.StatusTotalProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.StatusTotalProperty, value );
            }
        }

        // MediaCopy Status processed
        public static readonly DependencyProperty StatusProcessedProperty = DependencyProperty.Register("StatusProcessed", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        public string StatusProcessed
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.StatusProcessedProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.StatusProcessedProperty, value );
            }
        }

        // MediaCopy Status remaining
        public static readonly DependencyProperty StatusRemainingProperty = DependencyProperty.Register("StatusRemaining", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        public string StatusRemaining
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.StatusRemainingProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.StatusRemainingProperty, value );
            }
        }

        // MediaCopy Status number of duplicated items
        public static readonly DependencyProperty StatusDuplicatesProperty = DependencyProperty.Register("StatusDuplicates", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        /// <summary>
        /// For iTunes copies this shows the options' count of selected tracks already in iTunes
        /// rather than the operation's duplicate counter.
        /// </summary>
        public string StatusDuplicates
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.StatusDuplicatesProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.StatusDuplicatesProperty, value );
            }
        }

        // MediaCopy Status processed size
        public static readonly DependencyProperty StatusProcessedSizeProperty = DependencyProperty.Register("StatusProcessedSize", typeof(string), typeof(MediaCopyProgressViewController), new PropertyMetadata(null));
        /// <summary>
        /// Holds the localized "processed of total" size text, or empty when nothing or everything
        /// has been processed.
        /// </summary>
        public string StatusProcessedSize
        {
            get
            {
                return((string) GetValue( MediaCopyProgressViewController.StatusProcessedSizeProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.StatusProcessedSizeProperty, value );
            }
        }

        // MediaCopy Progress bar indeterminate
        public static readonly DependencyProperty ProgressBarIsIndeterminateProperty = DependencyProperty.Register("ProgressBarIsIndeterminate", typeof(bool), typeof(MediaCopyProgressViewController), new PropertyMetadata(false));
        /// <summary>
        /// True while the operation's progress bar kind is Unspecified, so the bar animates instead
        /// of showing a value.
        /// </summary>
        public bool ProgressBarIsIndeterminate
        {
            get
            {
                return((bool) GetValue( MediaCopyProgressViewController.ProgressBarIsIndeterminateProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.ProgressBarIsIndeterminateProperty, value );
            }
        }

        // MediaCopyOperation ProgressBarMinValue
        public static readonly DependencyProperty ProgressBarMinValueProperty = DependencyProperty.Register("ProgressBarMinValue", typeof(Int64), typeof(MediaCopyProgressViewController), new PropertyMetadata((Int64)0));
        /// <summary>
        /// The registered default is cast to Int64 because WPF requires the metadata default to
        /// match the property type exactly; a boxed Int32 zero would fail registration.
        /// </summary>
        public Int64 ProgressBarMinValue
        {
            get
            {
                
                return((Int64) GetValue( MediaCopyProgressViewController.ProgressBarMinValueProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.ProgressBarMinValueProperty, value );
            }
        }

        // MediaCopyOperation ProgressBarMaxValue
        public static readonly DependencyProperty ProgressBarMaxValueProperty = DependencyProperty.Register("ProgressBarMaxValue", typeof(Int64), typeof(MediaCopyProgressViewController), new PropertyMetadata((Int64)0));
        public Int64 ProgressBarMaxValue
        {
            get
            {
                
                return((Int64) GetValue( MediaCopyProgressViewController.ProgressBarMaxValueProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.ProgressBarMaxValueProperty, value );
            }
        }

        // MediaCopyOperation ProgressBarValue
        public static readonly DependencyProperty ProgressBarValueProperty = DependencyProperty.Register("ProgressBarValue", typeof(Int64), typeof(MediaCopyProgressViewController), new PropertyMetadata((Int64)0));
        /// <summary>
        /// Copied from the operation's ProgressBarCurrentValue on each notification; the range
        /// comes from ProgressBarMaxValue with a fixed minimum of 0.
        /// </summary>
        public Int64 ProgressBarValue
        {
            get
            {
                return((Int64) GetValue( MediaCopyProgressViewController.ProgressBarValueProperty ));
            }
            set
            {
                SetValue( MediaCopyProgressViewController.ProgressBarValueProperty, value );
            }
        }
        /// <summary>
        /// Observer created by SubscribeToOperationNotifications; null means not subscribed, which
        /// lets UnsubscribeToOperationNotifications run more than once.
        /// </summary>
        private GenericObserver _OperationObserver;
        /// <summary>
        /// Modal log window, created anew on every Show Logs click.
        /// </summary>
        private MediaCopyLogWindowContainer _MediaCopyLogWindowContainer;

        /// <summary>
        /// The copy operation this view owns; notifications from any other operation are ignored by
        /// identity comparison.
        /// </summary>
        private MediaOperationCopyToComputer _Operation;
        /// <summary>
        /// Non-null only while an iTunes step (probe, import or playlists) runs, and it doubles as
        /// a guard so a second iTunes notification is dropped rather than nested.
        /// </summary>
        private MediaOperationCopyToComputer _CurrentOperation;
        /// <summary>
        /// Import request of the track being imported; iTunes errors are reported into it when set.
        /// </summary>
        private MediaOperationImportIniTunesData _CurrentImportData;
        private List<MediaTrack> _TracksToCopy;
        /// <summary>
        /// Stop request flag, set by the Stop button, by _Done and by fatal iTunes errors; it is
        /// consumed by the next notification, which stops the operation.
        /// </summary>
        private Boolean _Stop;
        
        #region iTunes
        /// <summary>
        /// Adds one file to the iTunes library and returns the new iTunes track, or null. It
        /// expects _CurrentOperation to be set, since it clears the busy flag on it. Tracks whose
        /// FileType is "DummyTrack" skip metadata and error reporting. Up to 10 attempts are made,
        /// but only when _HandleiTunesError returns false is another attempt taken.
        /// </summary>
        private iTunesLib.IITTrack _ImportTrackIniTunes( MediaTrack track )
        {
            Boolean dummyTrack = false;
            if ( iTunes.GetInstance().IsRunning() == false )
                iTunes.GetInstance().Launch();
            // Clears the busy flag before any COM call; _HandleiTunesError sets it again if iTunes
            // reports it cannot take calls.
            _CurrentOperation.iTunesIsBusy( false );
            iTunesLib.iTunesApp iTunesApp = iTunes.GetInstance().iTunesApp;
            if ( iTunesApp == null )
                return null;
            
            if ( track.FileType == "DummyTrack" )
                dummyTrack = true;

            Error err = new Error();

            iTunesLib.IITTrack tempiTunesTrack = null;
            for ( Int32 tries = 0; tries < 10; tries++ )
            {
                try
                {
                    // AddFile runs asynchronously inside iTunes and returns a status object that
                    // must be polled.
                    iTunesLib.IITOperationStatus operationStatus = iTunesApp.LibraryPlaylist.AddFile( track.ITunesImportPath );
                    // A null status means iTunes refused the file. Real tracks get an "n/a" error
                    // in the import data, and no retry is made.
                    if ( operationStatus == null )
                    {
                        if ( dummyTrack == false && _CurrentImportData != null )
                        {
                            err.setInfo( "", -1, "n/a" );
                            _CurrentImportData.error( err );
                        }
                        break;
                    }
                    
                    // Busy-waits in 10 ms steps until iTunes finishes adding the file, because the
                    // resulting tracks are only available afterwards.
                    while ( operationStatus.InProgress ) { System.Threading.Thread.Sleep( 10 ); }
                        if ( (operationStatus.Tracks != null) && (operationStatus.Tracks.Count > 0) )
                        {
                            // iTunes COM collections are one-based, so index 1 is the first added
                            // track.
                            tempiTunesTrack = operationStatus.Tracks[ 1 ];
                            if ( tempiTunesTrack != null )
                            {
                                // The metadata result is not checked, so the track is still
                                // returned when a field fails to set.
                                if ( dummyTrack == false )
                                    _SetiTunesTrackMetaData( tempiTunesTrack, track );
                            }
                        }
                }
                catch( Exception exception )
                {
                    // True means give up and return null; false means the error was transient, so
                    // the loop tries AddFile again.
                    if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                        return null;
                   continue;
                }
                // Reached after a try without an exception, so success or a null status both end
                // the loop.
                break;
            }

            return tempiTunesTrack;
        }

        /// <summary>
        /// Deletes an iTunes track, retrying up to 10 times while _HandleiTunesError reports a
        /// transient error; a null track is ignored.
        /// </summary>
        private void _RemoveTrackFromiTunes( iTunesLib.IITTrack track )
        {
            if ( track != null )
            {
                for ( Int32 tries = 0; tries < 10; tries++ )
                {
                    try
                    {
                        track.Delete();
                    }
                    catch( Exception exception )
                    {
                        if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                            break;
                        continue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the device track's fields onto the iTunes track in a fixed order and returns
        /// false at the first field that cannot be set, leaving later fields untouched. Rating,
        /// play count and last played date are written only when the matching import option flag is
        /// set; start and finish times are always written last.
        /// </summary>
        private Boolean _SetiTunesTrackMetaData( iTunesLib.IITTrack iTunesTrack, MediaTrack track )
        {
            if ( _SetiTunesTrackFieldValue( iTunesTrack, "Name", track.Title ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "Artist", track.Artist ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "Album", track.Album ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "Genre", track.Genre ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "TrackNumber", track.TrackNumber ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "TrackCount", track.TrackCount ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "DiscNumber", track.DiscNumber ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "DiscCount", track.DiscCount ) == false )
                return false;

            if ( _Options.ITunesImportOptions.HasFlag( Settings.PreferenceMediaCopyiTunesImportOptions.Ratings ) )
            {
                if ( _SetiTunesTrackFieldValue( iTunesTrack, "Rating", track.Rating ) == false )
                    return false;
            }

            if ( _Options.ITunesImportOptions.HasFlag( Settings.PreferenceMediaCopyiTunesImportOptions.Plays ) )
            {
                if ( _SetiTunesTrackFieldValue( iTunesTrack, "PlayedCount", track.PlayCount ) == false )
                    return false;
            }

            if ( _Options.ITunesImportOptions.HasFlag( Settings.PreferenceMediaCopyiTunesImportOptions.LastPlayed ) )
            {
                //1970-01-01 12:00:00 am
                DateTime otherDateTime = new DateTime(1970,1,1);

                //2001-01-01 12:00:00 am
                DateTime thisDatetTime = new DateTime(2001,1,1);

                // A last-played time equal to either of these two dates is skipped, so it is not
                // written into iTunes as a real play date.
                if ( track.TimePlayed != otherDateTime )
                {
                    if ( track.TimePlayed != thisDatetTime )
                    {
                        if ( _SetiTunesTrackFieldValue( iTunesTrack, "PlayedDate", track.TimePlayed ) == false )
                            return false;
                    }
                }
            }

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "Start", track.StartTime ) == false )
                return false;

            if ( _SetiTunesTrackFieldValue( iTunesTrack, "Finish", track.StopTime ) == false )
                return false;

            return true;
        }

        /// <summary>
        /// Sets one named field on an iTunes track. The key picks the property and how the value is
        /// converted. An unknown key assigns nothing but still returns true. Each attempt that
        /// throws a transient error is retried, up to 10 attempts, and false comes back if all fail
        /// or the error is fatal.
        /// </summary>
        private Boolean _SetiTunesTrackFieldValue( iTunesLib.IITTrack iTunesTrack, string key, object value )
        {
            for ( Int32 tries = 0; tries < 10; tries++ )
            {
                try
                {
                    if ( key == "Name" )
                    {
                        iTunesTrack.Name = (String) value;
                    }
                    else if ( key == "Artist" )
                    {
                        iTunesTrack.Artist = (String) value;
                    }
                    else if ( key == "Album" )
                    {
                        iTunesTrack.Album = (String) value;
                    }
                    else if ( key == "Genre" )
                    {
                        iTunesTrack.Genre = (String) value;
                    }
                    else if ( key == "Rating" )
                    {
                        // Scales the rating by 20 and rounds: a rating of 3 becomes 60 and 4.5
                        // becomes 90, matching iTunes' 0 to 100 rating range.
                        iTunesTrack.Rating = (Int32) Math.Round( Convert.ToDouble( value ) * 20, 0 );
                    }
                    else if ( key == "PlayedCount" )
                    {
                        iTunesTrack.PlayedCount = Convert.ToInt32( value );
                    }
                    else if ( key == "PlayedDate" )
                    {
                        // A direct unbox, so the value must be a boxed DateTime;
                        // _SetiTunesTrackMetaData passes track.TimePlayed.
                        iTunesTrack.PlayedDate = (DateTime) value;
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
                catch( Exception exception )
                {
                    if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                        return false;
                    continue;
                }
                // Reached only when the assignment did not throw.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates a user playlist for a device playlist. If a playlist with that name already
        /// exists in the library source, the new one gets " DiskAid" appended instead, so
        /// "Favorites" becomes "Favorites DiskAid". Returns null when a fatal iTunes error occurs.
        /// </summary>
        private iTunesLib.IITUserPlaylist _CreatePlaylist( string playlistName )
        {
            iTunesLib.iTunesApp iTunesApp = iTunes.GetInstance().iTunesApp;
            iTunesLib.IITUserPlaylist iTunesPlaylist = null;
            for ( Int32 tries = 0; tries < 10; tries++ )
            {
                try
                {
                    iTunesPlaylist = (iTunesLib.IITUserPlaylist) iTunesApp.LibrarySource.Playlists.get_ItemByName( playlistName );
                    if ( iTunesPlaylist == null )
                        iTunesPlaylist = (iTunesLib.IITUserPlaylist) iTunesApp.CreatePlaylist( playlistName );
                    else
                        iTunesPlaylist = (iTunesLib.IITUserPlaylist) iTunesApp.CreatePlaylist( playlistName + " DiskAid" );
                }
                catch( Exception exception )
                {
                    if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                        return null;
                    continue;
                }
                break;
            }

            return iTunesPlaylist;
        }

        /// <summary>
        /// Adds an iTunes track to a playlist and returns whether it succeeded. AddTrack takes its
        /// argument by reference as an object, so the track is boxed into a local first.
        /// </summary>
        private Boolean _AddTrackToPlaylist( iTunesLib.IITUserPlaylist iTunesPlaylist, iTunesLib.IITTrack iTunesTrack )
        {
            for ( Int32 tries = 0; tries < 10; tries++ )
            {
                try
                {
                    Object obj = iTunesTrack;
                    iTunesPlaylist.AddTrack( ref obj );
                }
                catch( Exception exception )
                {
                    if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                        return false;
                    continue;
                }
                return true;
            }

            return false;
        }
            
        /// <summary>
        /// Builds a 16-character hex persistent ID: the low 32 bits as eight uppercase hex digits,
        /// followed by the high 32 bits. Low 0x0000ABCD and high 0x12345678 give
        /// "0000ABCD12345678". A fatal error returns "".
        /// </summary>
        private string _GetiTunesTrackPersistentID( iTunesLib.IITTrack iTunesTrack )
        {
            iTunesLib.iTunesApp iTunesApp = iTunes.GetInstance().iTunesApp;
            string persistentID = "";
            for ( Int32 tries = 0; tries < 10; tries++ )
            {
                try
                {
                    Int32 PersistentIDLow;
                    Int32 PersistentIDHigh;
                    Object obj = iTunesTrack;
                    iTunesApp.GetITObjectPersistentIDs( ref obj, out PersistentIDLow, out PersistentIDHigh );
                    // X8 on a negative Int32 prints its two's complement bits, so -1 becomes
                    // "FFFFFFFF", and _GetiTunesTrack parses that back to -1.
                    persistentID = PersistentIDLow.ToString( "X8" ) + PersistentIDHigh.ToString( "X8" );
                }
                catch( Exception exception )
                {
                    if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                        return "";
                    continue;
                }
                break;
            }

            return persistentID;
        }

        /// <summary>
        /// Reverses _GetiTunesTrackPersistentID. The first 8 hex digits are the low part and the
        /// next 8 the high part, and the track is looked up in the main library. Any string not
        /// exactly 16 characters long, including "", returns null without touching iTunes.
        /// </summary>
        private iTunesLib.IITTrack _GetiTunesTrack( String persistentID )
        {
            iTunesLib.iTunesApp iTunesApp = iTunes.GetInstance().iTunesApp;
            string[] persistentIDParts = persistentID.Split( ',' );
            
            if ( persistentID.Length != 16 )
            {
                return null;
            }
            
            iTunesLib.IITTrack recordedIITTrack = null;
            
            Int32 PersistentIDLow;
            
            // AllowHexSpecifier parses eight hex digits as a raw bit pattern, so "FFFFFFFF" yields
            // -1 instead of overflowing.
            PersistentIDLow = Int32.Parse( persistentID.Substring( 0, 8 ), System.Globalization.NumberStyles.AllowHexSpecifier );
            
            Int32 PersistentIDHigh;
            
            PersistentIDHigh = Int32.Parse( persistentID.Substring( 8, 8 ), System.Globalization.NumberStyles.AllowHexSpecifier );
            for ( Int32 tries = 0; tries < 10; tries++ )
            {
                try
                {
                    recordedIITTrack = iTunesApp.LibraryPlaylist.Tracks.get_ItemByPersistentID( PersistentIDLow, PersistentIDHigh );
                }
                catch( Exception exception )
                {
                    if ( _HandleiTunesError( exception.Message, exception.StackTrace ) == true )
                        return null;
                    continue;
                }
                break;
            }

            return recordedIITTrack;
        }

        /// <summary>
        /// Classifies an iTunes COM exception by its message text and returns true when the caller
        /// should give up, false when it should retry. A "retry later" or the first HRESULT marks
        /// the current operation as busy. The next two cases report the error into the import data,
        /// show an error dialog and request a stop. The 0xA0040203 case waits 200 ms and is the
        /// only one that asks for a retry. Any other message is reported with its stack trace.
        /// </summary>
        private Boolean _HandleiTunesError( string message, string stackTrace )
        {
            Error err = new Error();
            Boolean returnValue = false;
            if ( message.Contains( "RPC_E_SERVERCALL_RETRYLATER" ) == true || message.Contains( "HRESULT: 0x800706BA" ) == true )
            {
                if ( _CurrentOperation != null )
                    _CurrentOperation.iTunesIsBusy( true );
                returnValue = true;
            }
            else if ( message.Contains( "HRESULT: 0x80004002" ) == true )
            {
                err.setInfo( "", -1, "There is a communication problem with iTunes. Try to restart your computer. "
                    + "If it still doesn't work try to update to the latest version of iTunes, reinstall iTunes or use the tool iTunes COM Fix (http://www.binaryfortress.com/iTunes-COM-Fix/) to take care of this issue." );
                if ( _CurrentImportData != null )
                    _CurrentImportData.error( err );
                DialogBoxWindow.ShowDialogBoxError( "iTunes COM Communication issue", err.Message, null );
                // Setting _Stop makes the next notification for this operation stop it.
                _Stop = true;
                returnValue = true;
            }
            else if ( message.Contains( "iTunesLib.iTunesAppClass.get_LibraryPlaylist()" ) == true )
            {
                err.setInfo( "", -1, "There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to update to the latest version of iTunes or reinstall iTunes." );
                if ( _CurrentImportData != null )
                    _CurrentImportData.error( err );
                
                DialogBoxWindow.ShowDialogBoxError( "iTunes COM Communication issue", err.Message, null );
                _Stop = true;
                returnValue = true;
            }
            else if ( message.Contains( "0xA0040203" ) == true )
            {
                System.Threading.Thread.Sleep( 200 );
            }
            else
            {
                // Unknown errors are logged into the import data but do not stop the copy; only
                // the current call gives up.
                err.setInfo( "", -1, message + " Stacktrace:" + stackTrace );
                if ( _CurrentImportData != null )
                    _CurrentImportData.error( err );

                returnValue = true;
            }
            
            return returnValue;
        }
        #endregion
        
        /// <summary>
        /// Sets the bound properties to their starting values: indeterminate bar, zero counts, and
        /// the localized start status. The copy itself starts later in the Loaded handler, once the
        /// view is on screen.
        /// </summary>
        public MediaCopyProgressViewController( MediaCopyOptions options ) : base( options )
        {
            _TracksToCopy = new List<MediaTrack>();
            this.ProgressBarIsIndeterminate = true;
            this.ProgressBarMaxValue = 0;
            this.ProgressBarMinValue = 0;
            this.ProgressBarValue = 0;
            this.Status = Helpers.L10N.Localize( "MediaCopyCopyStart" );
            this.StatusTotal = "0";
            this.StatusDuplicates = "0";
            this.StatusProcessed = "0";
            this.StatusRemaining = "0";
            Loaded += new RoutedEventHandler( _MediaCopyProgressView_OnLoaded );
            InitializeComponent();
        }

        /// <summary>
        /// Removes the notification observer when the object is finalized, in case it was not
        /// removed earlier.
        /// </summary>
        ~MediaCopyProgressViewController()
        {
            UnsubscribeToOperationNotifications();
        }
        
        #region Media copy notifications
        /// <summary>
        /// Registers HandleOperationNotification for the generic operation lifecycle notifications
        /// and the three iTunes step notifications. Call UnsubscribeToOperationNotifications first
        /// so a second observer is not added.
        /// </summary>
        public void SubscribeToOperationNotifications()
        {
            _OperationObserver = new GenericObserver( HandleOperationNotification,
                new string[]
                {
                    Operation.NotificationOperationStarted,
                    Operation.NotificationOperationInProgress,
                    Operation.NotificationOperationEnded,
                    Operation.NotificationOperationPaused,
                    Operation.NotificationOperationResumed,
                    MediaOperationCopyToComputer.NotificationOperationLaunchiTunes,
                    MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes,
                    MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes
                }
            );
        }
        
        /// <summary>
        /// Removes the same notification names that SubscribeToOperationNotifications registered;
        /// does nothing if there is no observer.
        /// </summary>
        public void UnsubscribeToOperationNotifications()
        {
            if ( _OperationObserver == null )
                return;
            _OperationObserver.Remove(
                new string[]
                {
                    Operation.NotificationOperationStarted,
                    Operation.NotificationOperationInProgress,
                    Operation.NotificationOperationEnded,
                    Operation.NotificationOperationPaused,
                    Operation.NotificationOperationResumed,
                    MediaOperationCopyToComputer.NotificationOperationLaunchiTunes,
                    MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes,
                    MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes
                }
            );
            _OperationObserver = null;
        }
        
        /// <summary>
        /// Central handler for operation notifications. It drops notifications that lack an
        /// operation, cannot be converted, or come from another operation. A pending stop is
        /// applied first and ends processing. Otherwise UI updates are queued on the Dispatcher,
        /// and then any iTunes step is run synchronously in this handler, holding the operation's
        /// lock.
        /// </summary>
        public void HandleOperationNotification( Notification notification )
        {
            if ( !notification.infos().ContainsKey( Operation.NotificationInfoKeyOperation ) )
                return;
            BasicObject infoOperation = notification.infos()[ Operation.NotificationInfoKeyOperation ];
            if ( infoOperation == null ) { Debugging.Je.Error( "infos[ Operation.NotificationInfoKeyOperation ] is null..." ); return; }
            
            MediaOperationCopyToComputer operation = infoOperation.convertToType< MediaOperationCopyToComputer >();
            if ( operation == null ) { Debugging.Je.Error( "cannot convert NORSANEX.BasicObject to type operation..." ); return; }
            
            if ( operation != _Operation )
                return; // not responsible for this operation...

            // A stop is applied here, on the operation's next notification, instead of from the
            // button. The flag is reset so the stop request is sent only once.
            if ( _Stop == true )
            {
                _Stop = false;
                operation.stop();
                return;
            }

            // Queued asynchronously because dependency properties can only be set on the UI
            // thread; the lambda captures operation and reads its counters when it runs.
            Dispatcher.BeginInvoke( new Action( () =>
            {
                this.StatusTotal = operation.TotalItems.ToString();
                // Processed is derived as total minus remaining: 120 total with 45 remaining shows
                // 75.
                this.StatusProcessed = ( operation.TotalItems - operation.RemainingItems ).ToString();
                if ( ( _Options.Destination == Settings.PreferenceMediaCopyDestination.iTunes ) )
                    this.StatusDuplicates = ( _Options.NumberOfSelectedTracksAlreadyIniTunes ).ToString();
                else
                    this.StatusDuplicates = operation.DuplicatedItems.ToString();
                this.StatusRemaining = operation.RemainingItems.ToString();
                this.ProgressBarMinValue = 0;
                this.ProgressBarMaxValue = (Int64) operation.ProgressBarMaxValue;
                this.ProgressBarValue = (Int64) operation.ProgressBarCurrentValue;
                // The size line is shown only mid-copy, for example processed 10 MB of 50 MB. Zero
                // processed, or processed equal to total, clears it.
                if ( operation.ProcessedBytes > 0 && operation.ProcessedBytes != operation.TotalBytes )
                {
                    String sizeProcessed = NORSANEXToolKit.bytesToHumanReadable( operation.ProcessedBytes );
                    String sizeTotal = NORSANEXToolKit.bytesToHumanReadable( operation.TotalBytes );
                    Dictionary< String, String > arguments = new Dictionary< String, String >();
                    arguments.Add( "sizeProcessed", sizeProcessed );
                    arguments.Add( "sizeTotal", sizeTotal );
                    this.StatusProcessedSize = Helpers.L10N.Localize( "MediaCopyProgressDataSize", arguments );
                }
                else
                {
                    this.StatusProcessedSize = "";
                }

                if ( operation.OperationProgressBarKind == Operation.ProgressBarKind.Unspecified )
                    this.ProgressBarIsIndeterminate = true;
                else
                    this.ProgressBarIsIndeterminate = false;

                String copyMessage = operation.CopyMessage;
                if ( copyMessage != null )
                {
                    if ( copyMessage.Length > 0 )
                        Status = copyMessage;
                }
            }) );

            // iTunes probe step. It imports a dummy track to find out whether iTunes copies files
            // into its media folder. The operation stays locked for the whole step.
            if ( notification.name() == MediaOperationCopyToComputer.NotificationOperationLaunchiTunes )
            {
                if ( _CurrentOperation != null ) { return; }
                _CurrentOperation = operation;
                _CurrentOperation.doLock();
                _ImportDummyTrack();
                _CurrentOperation.unlock();
                _CurrentOperation = null;
            }
            else if ( notification.name() == MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes )
            {
                // Track import step. The import data comes from the notification, and the new
                // track's persistent ID is stored on the device track so _CopyPlaylists can find
                // the iTunes copy later.
                if ( _CurrentOperation != null ) { return; }
                BasicObject infoImportOperation = notification.infos()[ MediaOperationCopyToComputer.NotificationInfoKeyImportIniTunesData ];
                if ( infoImportOperation == null ) { Debugging.Je.Error( "infos[ Operation.NotificationInfoKeyImportIniTunesData ] is null..." ); return; }
                // _CurrentImportData is set before the import so that errors raised during it are
                // reported against this track; it is not cleared afterwards.
                _CurrentImportData = infoImportOperation.convertToType< MediaOperationImportIniTunesData >();
                _CurrentOperation = operation;
                _CurrentOperation.doLock();
                iTunesLib.IITTrack iTunesTrack = _ImportTrackIniTunes( _CurrentImportData.track() );
                if ( iTunesTrack != null )
                {
                    string iTunesPersistentID = _GetiTunesTrackPersistentID( iTunesTrack );
                    _CurrentImportData.track().iTunesLibraryPersistentID( iTunesPersistentID );
                }
                _CurrentOperation.unlock();
                _CurrentOperation = null;
            }
            else if ( notification.name() == MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes )
            {
                // Playlist step, skipped when the Playlists import option is off or another iTunes
                // step is already running.
                if ( ( _CurrentOperation != null ) || ( !_Options.ITunesImportOptions.HasFlag( Settings.PreferenceMediaCopyiTunesImportOptions.Playlists ) ) ) { return; }
                _CurrentOperation = operation;
                _CurrentOperation.doLock();
                _CopyPlaylists();
                _CurrentOperation.unlock();
                _CurrentOperation = null;
            }
            else if ( notification.name() == Operation.NotificationOperationEnded )
            {
                _Operation = null;
                _Options.ProcessedTracks = operation.ProcessedTracks;
                _Operation = operation;
                Dispatcher.BeginInvoke( new Action(()=>{
                    String copyMessage = operation.Message;
                    if ( copyMessage != null )
                    {
                        if ( copyMessage.Length > 0 )
                            Status = copyMessage;
                    }
                    _Done();
                }) );
            }
        }
        #endregion
        
        /// <summary>
        /// Builds the track list and starts the copy. Either the explicit selection is used, or
        /// every library category whose flag is set is added in a fixed order. A Folder destination
        /// starts a path copy with the artist and album directory options; every other destination
        /// starts an iTunes copy. The returned operation becomes _Operation, which
        /// HandleOperationNotification matches against.
        /// </summary>
        private void _CopyTracks()
        {
            // Unsubscribing before subscribing keeps at most one observer, so each notification is
            // handled once.
            UnsubscribeToOperationNotifications();
            _TracksToCopy.Clear();
            SubscribeToOperationNotifications();

            
            if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.Selection ) )
            {
                _TracksToCopy.AddRange( _Options.SelectedItems );
            }
            else
            {
                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryMusic ) )
                    _TracksToCopy.AddRange( _Options.Songs );
                
                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryMusicVideos ) )
                    _TracksToCopy.AddRange( _Options.MusicVideos );
                
                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryMovies ) )
                    _TracksToCopy.AddRange( _Options.Movies );

                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryTVShows ) )
                    _TracksToCopy.AddRange( _Options.TVShows );
                
                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryPodcasts ) )
                    _TracksToCopy.AddRange( _Options.Podcasts );

                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryiTunesU ) )
                    _TracksToCopy.AddRange( _Options.ITunesU );
                    
                if ( _Options.Type.HasFlag( Settings.PreferenceMediaCopyType.LibraryAudioBooks ) )
                    _TracksToCopy.AddRange( _Options.AudioBooks );
            }

            if ( _Options.Destination == Settings.PreferenceMediaCopyDestination.Folder )
            {
                _Operation = _Options.MediaManager.CopyItemsASyncToPath( _TracksToCopy, _Options.FolderPath, _Options.CreateArtistDirectories, _Options.CreateAlbumDirectories );
            }
            else
            {
                // The playlist flag is passed so the iTunes copy operation knows whether to send
                // the playlist import notification.
                Boolean importPlaylists = _Options.ITunesImportOptions.HasFlag( Settings.PreferenceMediaCopyiTunesImportOptions.Playlists );
                _Operation = _Options.MediaManager.CopyItemsASyncToiTunes( _TracksToCopy, importPlaylists );
            }
        }

        /// <summary>
        /// Launches iTunes and imports a bundled Beep.mp3 as a dummy track. It then checks whether
        /// iTunes placed a copy under its media folder's Music\Unknown Artist\Unknown Album path.
        /// The operation's copyToiTunesMediaFolder is told false when that copy exists and true
        /// when it does not. The dummy track and file are removed afterwards.
        /// </summary>
        private void _ImportDummyTrack()
        {
            iTunes iTunes = iTunes.GetInstance();
            if ( iTunes.Launch() == false )
                return ;

            // Window activation must run on the UI thread, so it is queued on the Dispatcher
            // rather than done here.
            Dispatcher.BeginInvoke( new Action(()=>{
                Application.Current.MainWindow.Activate();
            }) );
            
            String beepPath = _Options.ITunesMediaFolder + "\\" + "Music" + "\\" + "Unknown Artist" + "\\" + "Unknown Album" + "\\" + "Beep.mp3";
            // Deleting any leftover Beep.mp3 first makes the File.Exists check below reflect only
            // this import.
            _RemoveAllDummyTracks( beepPath );
            iTunesLib.IITTrack dummyiTunesITrack;
            MediaTrack dummyTrack = new MediaTrack();
            dummyTrack.FileType = "DummyTrack";
            dummyTrack.ITunesImportPath = Config.getInstance().resourcesFolder() + "\\" + "Sounds" + "\\" + "Beep.mp3";
            dummyiTunesITrack = _ImportTrackIniTunes( dummyTrack );
            if ( File.Exists( beepPath ) == true )
            {
                _Operation.copyToiTunesMediaFolder( false );
            }
            else
            {
                _Operation.copyToiTunesMediaFolder( true );
            }
            _RemoveTrackFromiTunes( dummyiTunesITrack );
            _RemoveAllDummyTracks( beepPath );
        }

        /// <summary>
        /// Deletes the file at path if it exists; a failed delete is ignored so cleanup cannot
        /// abort the copy.
        /// </summary>
        private void _RemoveAllDummyTracks( String path )
        {
            if ( File.Exists( path ) == true )
            {
                try
                {
                    File.Delete( path );
                }
                catch ( Exception )
                {
                }
            }
        }
        
        /// <summary>
        /// Recreates device playlists in iTunes. A playlist is created only if at least one of its
        /// tracks appears, by Uid, in the operation's processed tracks. Every track of such a
        /// playlist is then looked up by its stored persistent ID, and any that resolve are added.
        /// Tracks without a valid 16-character ID are skipped.
        /// </summary>
        private void _CopyPlaylists()
        {
            List< MediaPlaylist > playlists = _Options.MediaManager.Playlists;
            iTunesLib.IITUserPlaylist iTunesPlaylist;
            iTunesLib.IITTrack recordedIITTrack;
            foreach ( MediaPlaylist playlist in playlists )
            {
                bool atLeastOnePlaylistTrackIsCopied = false;
                foreach ( MediaTrack playlistTrack in playlist.Tracks )
                {
                    foreach ( MediaTrack procTrack in _CurrentOperation.ProcessedTracks )
                    {
                        if ( procTrack.Uid == playlistTrack.Uid )
                        {
                            atLeastOnePlaylistTrackIsCopied = true;
                            // This break leaves only the inner loop; the outer loop goes on
                            // through the remaining playlist tracks even after a match.
                            break;
                        }
                    }
                }
                
                if ( atLeastOnePlaylistTrackIsCopied == true )
                {
                    iTunesPlaylist = _CreatePlaylist( playlist.Name );
                    if ( iTunesPlaylist != null )
                    {
                        foreach ( MediaTrack procTrack in playlist.Tracks )
                        {
                            recordedIITTrack = _GetiTunesTrack( procTrack.ITunesLibraryPersistentID );
                            if ( recordedIITTrack != null ) { _AddTrackToPlaylist( iTunesPlaylist, recordedIITTrack ); }
                        }
                    }
                }
            }
        }
        
        #region UI events
        /// <summary>
        /// Opens the log window modally over this view's window, passing the options and the
        /// current operation.
        /// </summary>
        private void _Button_ShowLogs( object sender, RoutedEventArgs e )
        {
            _MediaCopyLogWindowContainer = new MediaCopyLogWindowContainer( _Options, _Operation );
            _MediaCopyLogWindowContainer.Owner = this.Window();
            _MediaCopyLogWindowContainer.ShowDialog();
        }

        /// <summary>
        /// The button is disabled until _Done re-enables it. The first click only requests a stop,
        /// which the next notification applies. After _Done, _Stop is already true and the button
        /// reads Done, so the next click calls MediaCopyStop on the page controller.
        /// </summary>
        private void _Button_Stop( object sender, RoutedEventArgs e )
        {
            Button button = (Button) sender;
            button.IsEnabled = false;
            if ( _Stop == true )
            {
                MediaCopyPageController.MediaCopyStop( null );
            }
            _Stop = true;
        }
        #endregion
        
        #region UI elements
        /// <summary>
        /// Runs once: the handler detaches itself before doing anything else. It picks the
        /// destination icon and duplicate label text, then starts the copy.
        /// </summary>
        private void _MediaCopyProgressView_OnLoaded( object sender, RoutedEventArgs e )
        {
            this.Loaded -= _MediaCopyProgressView_OnLoaded;
            ProgressStatusImagePath = Helpers.Image.FullPathForImageNamed( "MediaCopyStepCopy" );
            if ( _Options.Destination == Settings.PreferenceMediaCopyDestination.iTunes )
            {
                DestinationIconPath = Helpers.Image.FullPathForImageNamed( "MediaCopyiTunesIcon" );
                _TextBlockDuplicateTitle.Text = Helpers.L10N.Localize( "MediaCopyDuplicatesiTunes" );
            }
            else
            {
                DestinationIconPath = Helpers.Image.FullPathForImageNamed( "MediaCopyDownloadIcon" );
                _TextBlockDuplicateTitle.Text = Helpers.L10N.Localize( "MediaCopyDuplicatesFolder" );
            }
            _CopyTracks();
        }
        
        /// <summary>
        /// Switches the view to its finished state. The progress bar is hidden, and Show Logs
        /// appears only if there is an operation. The Stop button becomes the default Done button,
        /// and _Stop is set so its next click leaves the copy.
        /// </summary>
        private void _Done()
        {
            ProgressStatusImagePath = Helpers.Image.FullPathForImageNamed( "MediaCopyStepFinish" );
            _ProgressBar.Visibility = Visibility.Hidden;
            if ( _Operation != null )
            {
                _ButtonShowLogs.IsEnabled = true;
                _ButtonShowLogs.Visibility = Visibility.Visible;
            }
            _ButtonStop.Content = Helpers.L10N.Localize( "MediaCopyDone" );
            _ButtonStop.IsDefault = true;
            _ButtonStop.IsEnabled = true;
            _Stop = true;
        }
        #endregion
    }
}
