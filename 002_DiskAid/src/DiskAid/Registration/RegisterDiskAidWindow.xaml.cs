/*
 * Collects a registration email and key, stores them in the application settings and starts the
 * registration check. Two dependency properties carry the status text and image that the window
 * shows. The status is set once, silently, at construction and set again whenever ToolKitConfig
 * reports an AppRegistered change. On that non-silent path, a registered app closes the window.
 * The check runs on a background task in Registration, so the window learns the outcome only
 * through that property change.
 */
namespace DiskAid.Registration
{
    using NORSANEX;
    using NORSANEX.CSharp.Windows;
    using NORSANEX.Debugging;
    using NORSANEX.FS;
    using NORSANEX.Helpers;

    using Externals;
    using Externals.Datasets.Storage;
    using Externals.Helpers;
    using Externals.UICustom.DialogBox;


    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Interop;

    public partial class RegisterDiskAidWindow : Window
    {
        public string StatusImagePath
        {
            get { return (string)GetValue(StatusImagePathProperty); }
            set { SetValue(StatusImagePathProperty, value); }
        }

        /// <summary>
        /// A dependency property, so bindings update when _SetStatus changes the image path; it
        /// stays null until the constructor's first _SetStatus call.
        /// </summary>
        public static readonly DependencyProperty StatusImagePathProperty =
            DependencyProperty.Register("StatusImagePath", typeof(string), typeof(RegisterDiskAidWindow), new PropertyMetadata(null));

        public string StatusText
        {
            get { return (string)GetValue(StatusTextProperty); }
            set { SetValue(StatusTextProperty, value); }
        }

        public static readonly DependencyProperty StatusTextProperty =
            DependencyProperty.Register("StatusText", typeof(string), typeof(RegisterDiskAidWindow), new PropertyMetadata(null));

        public RegisterDiskAidWindow()
        {
            this.InitializeComponent();

            // The stored email is shown in the same lowercased, trimmed form that the register
            // button writes back; the key box always starts empty.
            _RegisrationEmail.Text = DiskAid.Properties.Settings.Default.regEmail.ToLowerInvariant().Trim();
            _RegisrationKey.Text = "";
            // This call is silent, so opening the window while the app is already registered shows
            // the success status instead of closing at once.
            _SetStatus(true);

            // Update property on the fly!
            DiskAid.Base.ToolKitConfig.Instance.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_OnToolKitConfigPropertyChanged);
        }

        /// <summary>
        /// Only AppRegistered is handled. The change can be raised from the background check task,
        /// which is why _SetStatus moves its work onto the dispatcher.
        /// </summary>
        private void _OnToolKitConfigPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AppRegistered":
                    _SetStatus(false);
                    break;
            }
        }

        private void _SetStatus(bool silent)
        {
            
            // Dispatcher.Invoke runs the lambda synchronously on the UI thread, where the
            // dependency properties and Close must be touched.
            System.Windows.Application.Current.Dispatcher.Invoke(
                new Action(() =>
                    {
                        if (DiskAid.Base.ToolKitConfig.Instance.AppRegistered)
                        {

                            StatusText = L10N.Localize("RegisterDiskAidWindowStatusRegistered", "registrationEmail", DiskAid.Properties.Settings.Default.regEmail);
                            StatusImagePath = Externals.Helpers.Image.FullPathForImageNamed("RegistrationSuccess");

                            // Closing happens only on a property-change update, so a window opened
                            // on a registered app stays open to show its status.
                            if (!silent)
                                Close();
                        }
                        else
                        {

                            StatusText = L10N.Localize("NotRegistered");
                            StatusImagePath = Externals.Helpers.Image.FullPathForImageNamed("RegistrationError");
                        }
                    }
                )
            );
        }

        private void _ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void _ButtonLostKey_Click(object sender, RoutedEventArgs e)
        {
            NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationLostKeyURL);
        }
        private void _ButtonGetHelp_Click(object sender, RoutedEventArgs e)
        {
            NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationHelpURL);
        }

        private void _ButtonRegister_Click(object sender, RoutedEventArgs e)
        {
            // Both fields are normalised and written back so the user sees the stored form; for
            // example, " ab12-cd34 " in the key box becomes "AB12-CD34".
            _RegisrationEmail.Text = _RegisrationEmail.Text.ToLowerInvariant().Trim();
            _RegisrationKey.Text = _RegisrationKey.Text.ToUpperInvariant().Trim();

            DiskAid.Properties.Settings.Default.regEmail = _RegisrationEmail.Text;
            DiskAid.Properties.Settings.Default.regKey = _RegisrationKey.Text;
            // The settings are saved before the empty checks, so an empty email or key is
            // persisted as well.
            DiskAid.Properties.Settings.Default.Save();

            if (DiskAid.Properties.Settings.Default.regEmail.Length == 0)
            {
                var dialogBoxEmail = DialogBoxWindow.ShowDialogBoxOK(
                    L10N.Localize("RegistrationAlertTitle"),
                    L10N.Localize("RegistrationAlertPleaseEnterEmail"),
                    DialogKind.Warning,
                    null
                );

                // Clearing AppRegistered can reach _OnToolKitConfigPropertyChanged and refresh the
                // status to not registered.
                DiskAid.Base.ToolKitConfig.Instance.AppRegistered = false;
                
                return;
            }
            else if (DiskAid.Properties.Settings.Default.regKey.Length == 0)
            {
                var dialogBoxKey = DialogBoxWindow.ShowDialogBoxOK(
                    L10N.Localize("RegistrationAlertTitle"),
                    L10N.Localize("RegistrationAlertPleaseEnterKey"),
                    DialogKind.Warning,
                    null
                );

                DiskAid.Base.ToolKitConfig.Instance.AppRegistered = false;

                return;
            }

            // The check is started and not awaited. With silent false, its dialogs report the
            // outcome, and this window updates through the AppRegistered change.
            Registration.GetInstance().CheckRegistrationASync(false);

        }

    }
}
