// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the
// constants whose values the stand-in's own behaviour rests on. Their native values are not known;
// these are chosen, and used consistently by the stand-in.
namespace NORSANEX
{
  internal static partial class NORSANEXToolKitPINVOKE
  {
    public static int Error_ErrorCodeSuccess_get() { return 0; }
    public static int Operation_ErrorCodeCanceled_get() { return 100; }

    public static string SCHEME_MOBILE_get() { return "mobile"; }
    public static string SCHEME_LOCAL_get() { return "file"; }
    public static string SCHEME_ICLOUD_get() { return "icloud"; }
    public static string USERNAME_ROOT_get() { return "root"; }
    public static string USERNAME_MEDIA_get() { return "media"; }
    public static string USERNAME_APPS_get() { return "apps"; }
    public static string PASSWORD_FILEAPP_get() { return "com.diskaid.fileapp"; }
    public static string PASSWORD_FILEAPP_PRO_get() { return "com.diskaid.fileapppro"; }
    public static string PASSWORD_PHOTOS_get() { return "photos"; }
    public static string APP_DOCUMENTS_FOLDER_get() { return "Documents"; }

    // The names of the device's sections and data sets (LocationScheme).
    public static string LocationsSection() { return "LocationsSection"; }
    public static string ShortcutsSection() { return "ShortcutsSection"; }
    public static string DeviceSection() { return "DeviceSection"; }
    public static string StorageSection() { return "StorageSection"; }
    public static string MediaGroup() { return "MediaGroup"; }
    public static string MusicAndVideoSection() { return "MusicAndVideoSection"; }
    public static string MusicDataSet() { return "MusicDataSet"; }
    public static string MusicITunesMatchDataSet() { return "MusicITunesMatchDataSet"; }
    public static string AudioBooksDataSet() { return "AudioBooksDataSet"; }
    public static string PlaylistDataSet() { return "PlaylistDataSet"; }
    public static string VideoDataSection() { return "VideoDataSection"; }
    public static string MoviesDataSet() { return "MoviesDataSet"; }
    public static string TVShowsDataSet() { return "TVShowsDataSet"; }
    public static string MusicVideoDataSet() { return "MusicVideoDataSet"; }
    public static string PhotosSection() { return "PhotosSection"; }
    public static string CameraRollDataSet() { return "CameraRollDataSet"; }
    public static string PhotosDataSet() { return "PhotosDataSet"; }
    public static string PodcastsDataSet() { return "PodcastsDataSet"; }
    public static string iTunesUDataSet() { return "iTunesUDataSet"; }
    public static string iBooksSection() { return "iBooksSection"; }
    public static string ContactsDataSet() { return "ContactsDataSet"; }
    public static string MessagesDataSet() { return "MessagesDataSet"; }
    public static string NotesDataSet() { return "NotesDataSet"; }
    public static string VoiceMemosDataSet() { return "VoiceMemosDataSet"; }
    public static string Phone() { return "Phone"; }
    public static string CallsDataSet() { return "CallsDataSet"; }
    public static string VoiceMailsDataSet() { return "VoiceMailsDataSet"; }
    public static string AppsSection() { return "AppsSection"; }
    public static string AppsDataSet() { return "AppsDataSet"; }
    public static string FileSystemSection() { return "FileSystemSection"; }
    public static string FileSystemMediaDataSet() { return "FileSystemMediaDataSet"; }
    public static string FileSystemCameraRollDataSet() { return "FileSystemCameraRollDataSet"; }
    public static string iCloudSection() { return "iCloudSection"; }
    public static string FileAppSection() { return "FileAppSection"; }

    // The extension of a device backup saved to a file (a zip archive of the backup's folder).
    public static string Backup_NORSANEXTypeBackupFileExtension_get() { return ".nxbackup"; }

    // The copies an unregistered copy of the app may make of each kind of record.
    public static int TRIAL_MODE_MAX_MEDIA_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_PHOTOS_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_MESSAGES_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_CONTACTS_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_CALLHISTORY_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_NOTES_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_VOICEMAIL_COPY_get() { return 10; }
    public static int TRIAL_MODE_MAX_VOICEMEMOS_COPY_get() { return 10; }
  }
}
