using System.Windows;
using System.Windows.Markup;
using NORSANEX;

namespace NORSANEX.Properties
{
    /// <summary>
    /// Defines where to search for a given settings.
    /// </summary>
    public enum SharedSettingsSearchOrder
    {
        /// <summary>
        /// Search the local settings instance if the named setting key is available locally, search into the shared settings instance otherwise.
        /// </summary>
        SettingsFirst,
        /// <summary>
        /// Search into the shared settings instance if the named settings key is available on it, search into 
        /// the local settings instance otherwise.
        /// </summary>
        SharedSettingsFirst
    }



}
