namespace DiskAid.Properties {
    using System;
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool firstLaunch {
            get {
                return ((bool)(this["firstLaunch"]));
            }
            set {
                this["firstLaunch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool hideHintMessages {
            get {
                return ((bool)(this["hideHintMessages"]));
            }
            set {
                this["hideHintMessages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool showToolbar {
            get {
                return ((bool)(this["showToolbar"]));
            }
            set {
                this["showToolbar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sidebarShortcutsSectionCollapsed {
            get {
                return ((bool)(this["sidebarShortcutsSectionCollapsed"]));
            }
            set {
                this["sidebarShortcutsSectionCollapsed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool showAllApps {
            get {
                return ((bool)(this["showAllApps"]));
            }
            set {
                this["showAllApps"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool showRootForApps {
            get {
                return ((bool)(this["showRootForApps"]));
            }
            set {
                this["showRootForApps"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool showHiddenFiles {
            get {
                return ((bool)(this["showHiddenFiles"]));
            }
            set {
                this["showHiddenFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4223")]
        public int mediaCopyType {
            get {
                return ((int)(this["mediaCopyType"]));
            }
            set {
                this["mediaCopyType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int mediaCopyDestination {
            get {
                return ((int)(this["mediaCopyDestination"]));
            }
            set {
                this["mediaCopyDestination"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool mediaCopyFolderCreateArtistDirectories {
            get {
                return ((bool)(this["mediaCopyFolderCreateArtistDirectories"]));
            }
            set {
                this["mediaCopyFolderCreateArtistDirectories"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool mediaCopyFolderCreateAlbumDirectories {
            get {
                return ((bool)(this["mediaCopyFolderCreateAlbumDirectories"]));
            }
            set {
                this["mediaCopyFolderCreateAlbumDirectories"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mediaCopyFolderPath {
            get {
                return ((string)(this["mediaCopyFolderPath"]));
            }
            set {
                this["mediaCopyFolderPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("31")]
        public int mediaCopyiTunesImportOptions {
            get {
                return ((int)(this["mediaCopyiTunesImportOptions"]));
            }
            set {
                this["mediaCopyiTunesImportOptions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int mediaiTunesMatchingMode {
            get {
                return ((int)(this["mediaiTunesMatchingMode"]));
            }
            set {
                this["mediaiTunesMatchingMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int dataExportDelimiter {
            get {
                return ((int)(this["dataExportDelimiter"]));
            }
            set {
                this["dataExportDelimiter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool contactExportAsSingleVCard {
            get {
                return ((bool)(this["contactExportAsSingleVCard"]));
            }
            set {
                this["contactExportAsSingleVCard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long promoScreenID {
            get {
                return ((long)(this["promoScreenID"]));
            }
            set {
                this["promoScreenID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool promoScreenDontShowAgain {
            get {
                return ((bool)(this["promoScreenDontShowAgain"]));
            }
            set {
                this["promoScreenDontShowAgain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string interfaceLanguage {
            get {
                return ((string)(this["interfaceLanguage"]));
            }
            set {
                this["interfaceLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string regEmail {
            get {
                return ((string)(this["regEmail"]));
            }
            set {
                this["regEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string regKey {
            get {
                return ((string)(this["regKey"]));
            }
            set {
                this["regKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double settingsVersion {
            get {
                return ((double)(this["settingsVersion"]));
            }
            set {
                this["settingsVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Genre=True,Artist=True,Album=True")]
        public string mediaVisibleFiltersSerialized {
            get {
                return ((string)(this["mediaVisibleFiltersSerialized"]));
            }
            set {
                this["mediaVisibleFiltersSerialized"] = value;
            }
        }
        
        private System.Collections.Generic.Dictionary<string, bool> _MediaViewVisibleFilters;

		
		[global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string listViewColumnsOrdering {
            get {
                return ((string)(this["listViewColumnsOrdering"]));
            }
            set {
                this["listViewColumnsOrdering"] = value;
            }
        }
        
        public System.Collections.Generic.Dictionary<string, bool> MediaViewVisibleFilters {
            get {
                if (_MediaViewVisibleFilters == null) {
                    _MediaViewVisibleFilters = new System.Collections.Generic.Dictionary<string, bool>();
                    string serialized = mediaVisibleFiltersSerialized.Trim();
                    string[] keyValue;
                    string key, value;
                    string[] filters;
                    if (serialized.StartsWith("{")) {
                        // Older format: {"Key": true, ...}
                        string content = serialized.Trim(new char[] { '{', '}', ' ' });
                        filters = content.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string filter in filters) {
                            keyValue = filter.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                            key = keyValue[0].Trim(new char[] { ' ', '"' });
                            value = keyValue[1].Trim();
                            _MediaViewVisibleFilters[key] = value.ToLowerInvariant() == "true";
                        }
                    }
                    else {
                        // Current format: Key=True,...
                        filters = serialized.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string filter in filters) {
                            keyValue = filter.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                            key = keyValue[0].Trim();
                            value = keyValue[1].Trim();
                            _MediaViewVisibleFilters[key] = value.ToLowerInvariant() == "true";
                        }
                    }
                }
                return _MediaViewVisibleFilters;
            }
            set {
                int count = value.Count;
                int i = 0;
                mediaVisibleFiltersSerialized = "";
                foreach (System.Collections.Generic.KeyValuePair<string, bool> filter in value) {
                    mediaVisibleFiltersSerialized = mediaVisibleFiltersSerialized + filter.Key + "=" + filter.Value + ((i = i + 1) < count ? "," : "");
                }
                _MediaViewVisibleFilters = null;
            }
        }
		
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int storageLastSelectedView {
            get {
                return ((int)(this["storageLastSelectedView"]));
            }
            set {
                this["storageLastSelectedView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DontCheckiTunesVersion {
            get {
                return ((bool)(this["DontCheckiTunesVersion"]));
            }
            set {
                this["DontCheckiTunesVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10, 10")]
        public global::System.Drawing.Point mainWindowPosition {
            get {
                return ((global::System.Drawing.Point)(this["mainWindowPosition"]));
            }
            set {
                this["mainWindowPosition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000, 655")]
        public global::System.Drawing.Size mainWindowSize {
            get {
                return ((global::System.Drawing.Size)(this["mainWindowSize"]));
            }
            set {
                this["mainWindowSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int photosLastSelectedView {
            get {
                return ((int)(this["photosLastSelectedView"]));
            }
            set {
                this["photosLastSelectedView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastSavePath {
            get {
                return ((string)(this["lastSavePath"]));
            }
            set {
                this["lastSavePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DontCheckAppleComponentsVersions {
            get {
                return ((bool)(this["DontCheckAppleComponentsVersions"]));
            }
            set {
                this["DontCheckAppleComponentsVersions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string backupArchivePath {
            get {
                return ((string)(this["backupArchivePath"]));
            }
            set {
                this["backupArchivePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool trackingEnabled {
            get {
                return ((bool)(this["trackingEnabled"]));
            }
            set {
                this["trackingEnabled"] = value;
            }
        }
        
        public enum PreferenceMediaCopyDestination : int {
            iTunes = 0,
            Folder = 1,
        }
        
        [global::System.FlagsAttribute()]
        public enum PreferenceMediaCopyType : int {
            Library = 4096,
            LibraryMusic = 1,
            LibraryMusicVideos = 2,
            LibraryMovies = 4,
            LibraryTVShows = 8,
            LibraryPodcasts = 16,
            LibraryiTunesU = 32,
            LibraryAudioBooks = 64,
            Selection = 8192,
        }
        
        [global::System.FlagsAttribute()]
        public enum PreferenceMediaCopyiTunesImportOptions : int {
            Playlists = 1,
            Ratings = 2,
            Plays = 4,
            Skips = 8,
            LastPlayed = 16,
        }
        
        [global::System.FlagsAttribute()]
        public enum PreferenceMediaiTunesMatchingMode : int {
            None = 0,
            Fuzzy = 1,
            Strict = 2,
        }
    }
}
