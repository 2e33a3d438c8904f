// Stand-in for the NetSparkle updater library, which is not in this repository. It has only the
// members Helpers/Updater.cs calls. It contacts no server (there is no network here), so a check
// finds no update and shows nothing.
namespace NetSparkle
{
    using System;
    using System.Drawing;

    /// <summary>Checks an update feed for a newer version of the app.</summary>
    public class Sparkle
    {
        /// <param name="appcastUrl">The address of the update feed.</param>
        /// <param name="applicationIcon">The icon of the update windows.</param>
        public Sparkle(string appcastUrl, Icon applicationIcon)
        {
            if (appcastUrl == null)
                throw new ArgumentNullException("appcastUrl");
        }

        /// <summary>Checks in the background and speaks only of an update; none is found.</summary>
        public void CheckForUpdatesQuietly()
        {
        }

        /// <summary>Checks because the user asked; none is found.</summary>
        public void CheckForUpdatesAtUserRequest()
        {
        }
    }
}
