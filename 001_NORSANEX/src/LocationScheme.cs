/*
 * Holds named location strings whose values all come from NORSANEXToolKit calls, each made once
 * when the class is first used and then kept in read-only static fields. Callers reference these
 * fields rather than literal text, so the native side remains the only source of the values. The
 * class adds no structure or logic of its own beyond the field names.
 */
namespace NORSANEX {
/// <summary>
/// Being static, the class cannot be instantiated; each value stays fixed for the life of the
/// process.
/// </summary>
public static class LocationScheme {
  /// <summary>
  /// Static initializers run in textual order on first access; if any call throws, the type fails
  /// with TypeInitializationException and none of these fields can be read afterwards.
  /// </summary>
  public readonly static string LocationsSection = NORSANEXToolKit.LocationsSection();
  public readonly static string ShortcutsSection = NORSANEXToolKit.ShortcutsSection();
  public readonly static string DeviceSection = NORSANEXToolKit.DeviceSection();
  public readonly static string StorageSection = NORSANEXToolKit.StorageSection();
  public readonly static string MediaGroup = NORSANEXToolKit.MediaGroup();
  public readonly static string MusicAndVideoSection = NORSANEXToolKit.MusicAndVideoSection();
  public readonly static string MusicDataSet = NORSANEXToolKit.MusicDataSet();
  public readonly static string MusicITunesMatchDataSet = NORSANEXToolKit.MusicITunesMatchDataSet();
  public readonly static string AudioBooksDataSet = NORSANEXToolKit.AudioBooksDataSet();
  public readonly static string PlaylistDataSet = NORSANEXToolKit.PlaylistDataSet();
  public readonly static string VideoDataSection = NORSANEXToolKit.VideoDataSection();
  public readonly static string MoviesDataSet = NORSANEXToolKit.MoviesDataSet();
  public readonly static string TVShowsDataSet = NORSANEXToolKit.TVShowsDataSet();
  public readonly static string MusicVideoDataSet = NORSANEXToolKit.MusicVideoDataSet();
  public readonly static string PhotosSection = NORSANEXToolKit.PhotosSection();
  public readonly static string CameraRollDataSet = NORSANEXToolKit.CameraRollDataSet();
  public readonly static string PhotosDataSet = NORSANEXToolKit.PhotosDataSet();
  public readonly static string PodcastsDataSet = NORSANEXToolKit.PodcastsDataSet();
  public readonly static string iTunesUDataSet = NORSANEXToolKit.iTunesUDataSet();
  public readonly static string iBooksSection = NORSANEXToolKit.iBooksSection();
  public readonly static string ContactsDataSet = NORSANEXToolKit.ContactsDataSet();
  public readonly static string MessagesDataSet = NORSANEXToolKit.MessagesDataSet();
  public readonly static string NotesDataSet = NORSANEXToolKit.NotesDataSet();
  public readonly static string VoiceMemosDataSet = NORSANEXToolKit.VoiceMemosDataSet();
  /// <summary>
  /// Phone has neither a Section nor a DataSet suffix, yet it is initialized the same way as every
  /// other field.
  /// </summary>
  public readonly static string Phone = NORSANEXToolKit.Phone();
  public readonly static string CallsDataSet = NORSANEXToolKit.CallsDataSet();
  public readonly static string VoiceMailsDataSet = NORSANEXToolKit.VoiceMailsDataSet();
  public readonly static string AppsSection = NORSANEXToolKit.AppsSection();
  public readonly static string AppsDataSet = NORSANEXToolKit.AppsDataSet();
  public readonly static string FileSystemSection = NORSANEXToolKit.FileSystemSection();
  public readonly static string FileSystemMediaDataSet = NORSANEXToolKit.FileSystemMediaDataSet();
  public readonly static string FileSystemCameraRollDataSet = NORSANEXToolKit.FileSystemCameraRollDataSet();
  public readonly static string iCloudSection = NORSANEXToolKit.iCloudSection();
  public readonly static string FileAppSection = NORSANEXToolKit.FileAppSection();
}

}
