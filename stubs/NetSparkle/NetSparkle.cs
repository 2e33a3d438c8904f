// Stand-in for the NetSparkle updater library, which is not in this repository. It has only the
// members Helpers/Updater.cs calls. A check reads the update feed at the address it was given (an
// appcast: RSS items whose enclosure names a version, sparkle:version, and its download url),
// compares the newest version the feed names with the app's (the entry assembly's) and speaks of
// an update only when that one is newer, offering its download. A feed that can't be read (there
// is no network here) names no update to the quiet check; at the user's request the check says
// that it could not be made.
namespace NetSparkle
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Linq;

    /// <summary>Checks an update feed for a newer version of the app.</summary>
    public class Sparkle
    {
        private static readonly XNamespace _SparkleNamespace = "http://www.andymatuschak.org/xml-namespaces/sparkle";
        private readonly string _AppcastUrl;

        /// <param name="appcastUrl">The address of the update feed.</param>
        /// <param name="applicationIcon">The icon of the update windows.</param>
        public Sparkle(string appcastUrl, Icon applicationIcon)
        {
            if (appcastUrl == null)
                throw new ArgumentNullException("appcastUrl");
            _AppcastUrl = appcastUrl;
        }

        /// <summary>Checks in the background and speaks only of an update.</summary>
        public void CheckForUpdatesQuietly()
        {
            _CheckASync(false);
        }

        /// <summary>Checks because the user asked: says so when the app is current.</summary>
        public void CheckForUpdatesAtUserRequest()
        {
            _CheckASync(true);
        }

        private void _CheckASync(bool atUserRequest)
        {
            var thread = new Thread(() =>
            {
                XElement update;
                try
                {
                    update = _NewerUpdate();
                }
                catch (Exception)
                {
                    if (atUserRequest)
                        MessageBox.Show("The update check could not be made.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (update != null)
                {
                    string text = "Version " + (string)update.Attribute(_SparkleNamespace + "version") + " is available. Download it now?";
                    if (MessageBox.Show(text, "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        Process.Start((string)update.Attribute("url"));
                }
                else if (atUserRequest)
                    MessageBox.Show("You have the latest version.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// The enclosure of the newest version the feed names when it is newer than the app's;
        /// null when it is not. Throws when the feed can't be read.
        /// </summary>
        private XElement _NewerUpdate()
        {
            Version current = Assembly.GetEntryAssembly().GetName().Version;
            XElement newest = XDocument.Load(_AppcastUrl).Descendants("enclosure").Where(e => e.Attribute(_SparkleNamespace + "version") != null)
                .OrderByDescending(e => new Version((string)e.Attribute(_SparkleNamespace + "version"))).FirstOrDefault();
            return newest != null && new Version((string)newest.Attribute(_SparkleNamespace + "version")) > current ? newest : null;
        }
    }
}
