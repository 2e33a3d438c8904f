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
