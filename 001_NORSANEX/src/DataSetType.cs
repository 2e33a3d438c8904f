namespace NORSANEX {

/// <summary>
/// The datasets of a device backup, as bits: a backup tells those it holds (Backup.DataSets), a
/// restore or clone is told those to restore.
/// </summary>
public enum DataSetType : uint {
  Apps = 1 << 0,
  AppsData = 1 << 1,
  Photos = 1 << 2,
  Contacts = 1 << 3,
  Messages = 1 << 4,
  CallHistory = 1 << 5,
  Voicemail = 1 << 6,
  Calendar = 1 << 7,
  Notes = 1 << 8,
  VoiceMemos = 1 << 9,
  SafariBookmarks = 1 << 10
}

}
