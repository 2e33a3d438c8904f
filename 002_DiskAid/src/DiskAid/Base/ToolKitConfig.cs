/*
 * Keeps one lazily created configuration object that wraps the application's default settings and
 * copies six of them into the NORSANEX.Config singleton. InitializeToolKitConfigurations sends all
 * six values once, after the base initialization. A PropertyChanged handler registered in the
 * constructor then sends each value again whenever it changes. Those changes are skipped while the
 * helper singleton's minimum-components check fails, so the native config keeps its earlier
 * values.
 */
#region

using NORSANEX.Helpers;
using NORSANEX.Notifications;
using Externals.Configuration;
using Externals.Datasets.BaseClasses;

#endregion

namespace DiskAid.Base
{
    internal class ToolKitConfig : ToolKitConfigBase<Properties.Settings>
    {
        /// <summary>
        /// Created on the first call to GetInstance and returned by every later call.
        /// </summary>
        private static ToolKitConfig _Instance;

        public static ToolKitConfig Instance
        {
            get { return GetInstance(); }
        }

        public static ToolKitConfig GetInstance()
        {
            if (null == _Instance)
                _Instance = new ToolKitConfig();

            return _Instance;
        }

        /// <summary>
        /// Protected, so other code reaches the object through Instance. The handler subscribed
        /// here is never removed, so it stays attached as long as the settings object lives.
        /// </summary>
        protected ToolKitConfig() : base(Properties.Settings.Default)
        {
            AppSettings.PropertyChanged += _OnUserSettingsPropertyChanged;
        }

        /// <summary>
        /// Routes one changed setting to its matching native setter by property name. Any other
        /// property name falls through the switch and is ignored.
        /// </summary>
        private void _OnUserSettingsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // If the device manager has not been enabled, it means we don't have enough components installed
            //  on the machine, no need to update its config...
            if (!NORSANEX.Singleton<Externals.Helpers.iTunes>.Instance.HasMinimumComponentsToRunDiskAidInstalled())
                return;

            var dCfg = NORSANEX.Config.getInstance();

            switch (e.PropertyName)
            {
                case "showRootForApps":
                    dCfg.rootPathForiOSApps(AppSettings.showRootForApps);
                    break;

                case "showAllApps":
                    dCfg.displayAlliOSApps(AppSettings.showAllApps);
                    break;

                case "dataExportDelimiter":
                    // The setting is stored as a number and cast to char, so its numeric code
                    // point becomes the delimiter character.
                    dCfg.dataExportDelimiter((char)AppSettings.dataExportDelimiter);
                    break;

                case "contactExportAsSingleVCard":
                    dCfg.contactExportAsSingleVCard(AppSettings.contactExportAsSingleVCard);
                    break;

                case "mediaiTunesMatchingMode":
                    dCfg.iTunesLibraryMatchingMode(AppSettings.mediaiTunesMatchingMode);
                    break;

                case "trackingEnabled":
                    dCfg.trackingEnabled(AppSettings.trackingEnabled);
                    break;
            }
        }

        /// <summary>
        /// The base setup runs first, then all six settings are sent unconditionally. Unlike the
        /// change handler, this path does not check for installed components.
        /// </summary>
        public override void InitializeToolKitConfigurations(string lang, string dateTimeForLang)
        {
            base.InitializeToolKitConfigurations(lang, dateTimeForLang);

            var dCfg = NORSANEX.Config.getInstance();
            dCfg.rootPathForiOSApps(AppSettings.showRootForApps);
            dCfg.displayAlliOSApps(AppSettings.showAllApps);
            dCfg.dataExportDelimiter((char)AppSettings.dataExportDelimiter);
            dCfg.contactExportAsSingleVCard(AppSettings.contactExportAsSingleVCard);
            dCfg.iTunesLibraryMatchingMode(AppSettings.mediaiTunesMatchingMode);
            dCfg.trackingEnabled(AppSettings.trackingEnabled);
        }
    }
}
