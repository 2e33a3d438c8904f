/*
 * Decides whether the app is registered, either offline by comparing the stored key with a hash
 * built from the stored email, or online through a RegistrationService. It publishes the result to
 * ToolKitConfig.AppRegistered. CheckRegistrationASync runs CheckRegistration on a task, which
 * holds a lock and picks online or offline by connection availability. The online path stores the
 * key the service returns and then ends with the offline comparison, so the local hash match gives
 * the final answer. Unless silent, each path reports through dialogs whose buttons open help,
 * lost-key, store or download pages.
 */
namespace DiskAid.Registration
{
    using NORSANEX;
    using NORSANEX.CSharp.Windows;
    using NORSANEX.FS;
    using NORSANEX.Helpers;

    using Externals.Helpers;
    using Externals.UICustom.DialogBox;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using System.Threading.Tasks;

    class Registration
    {
        /// <summary>
        /// This code is appended to the lowercased email before hashing, so a key matches only for
        /// this app code.
        /// </summary>
        private static string _AppCode = "APP_CODE_PLACEHOLDER";
        public static string _RegistrationHelpURL = "http://support.vendor.example/registering";
        public static string _RegistrationLostKeyURL = "http://www.vendor.example/lost-key";

        /// <summary>
        /// Raised by the online check when the service response carries a message screen id; the
        /// service object is passed on.
        /// </summary>
        public event PromoScreenDataAvailableEventHandler OnPromoScreenDataAvailable;

        /// <summary>
        /// Serialises CheckRegistration so that overlapping checks cannot show their dialogs at the
        /// same time.
        /// </summary>
        private object _Lock = new Object();

        private static Registration _Instance;
        public static Registration GetInstance()
        {
            // The single instance is created on the first GetInstance call.
            if (_Instance == null)
            {
                _Instance = new Registration();
            }

            return _Instance;
        }

        private Registration()
        {
        }


        public void CheckRegistrationASync(bool silent)
        {
            // The task is started and dropped; callers get no result and learn the outcome only
            // through AppRegistered.
            var task = new Task(() =>
            {
                CheckRegistration(silent);
            });

            task.Start();

            // return to the calling function so that the UI doesn't care about this IO dependent operation and let it run asynchonously 
        }


        public bool CheckRegistration(bool silent)
        {
            // Should prevent multiple dialogs box from popping...
            lock (_Lock)
            {
                bool registered;

                // In silent mode the offline result is published first, so AppRegistered has a
                // value before the online request answers; the assignment below overwrites it.
                if (silent)
                    DiskAid.Base.ToolKitConfig.Instance.AppRegistered = CheckRegistrationOffline(true);

                if (!RegistrationService.IsPrivaZaConnectionAvailable())
                {
                    registered = CheckRegistrationOffline(silent);
                }
                else
                {
                    registered = CheckRegistrationOnline(silent);
                }


                // Setting this notifies ToolKitConfig listeners, such as the registration window,
                // with the final result.
                DiskAid.Base.ToolKitConfig.Instance.AppRegistered = registered;

                return registered;
            }
        }

        public bool CheckRegistrationOffline(bool silent)
        {
            bool isRegistered;

            // A null or empty email or key counts as not registered, and no hash is computed.
            if (DiskAid.Properties.Settings.Default.regEmail == null || DiskAid.Properties.Settings.Default.regEmail == "" ||
                DiskAid.Properties.Settings.Default.regKey == null || DiskAid.Properties.Settings.Default.regKey == "")
            {
                isRegistered = false;
            }
            else
            {
                // For example, an email of "ABC" becomes "abc-" followed by the app code; the MD5
                // string of that, uppercased, is what the key must equal.
                string email = DiskAid.Properties.Settings.Default.regEmail.ToLowerInvariant() + "-" + _AppCode;
                // Dashes are removed and case is ignored, so "ab12-cd34" is compared as
                // "AB12CD34".
                string key1 = DiskAid.Properties.Settings.Default.regKey.Replace("-", "").ToUpperInvariant();
                string key2 = StringUtils.ToMD5(email).ToUpperInvariant();

                isRegistered = key1 == key2;
            }




            if (!isRegistered && !silent)
            {

                var dialogBoxResult = DialogBoxWindow.ShowDialogBoxWithCustomButtons(
                    L10N.Localize("RegistrationAlertTitle"),
                    L10N.Localize("RegistrationAlerCheckEmailAndKey"),
                    DialogKind.Error,
                    new List<DialogButton>()
                    {
                        new DialogButton(L10N.Localize("ButtonLostKey"), DialogButton.Behavior.Default, 0),
                        new DialogButton(L10N.Localize("ButtonGetHelp"), DialogButton.Behavior.Normal, 1),
                        new DialogButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Cancel, 2)
                    },
                    null
                );

                // Button 0 opens the lost-key page and button 1 the help page; OK or any other
                // result does nothing.
                if (dialogBoxResult == 0)
                    NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationLostKeyURL);
                else if (dialogBoxResult == 1)
                    NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationHelpURL);
            }
            else if (!silent)
            {
                // On a non-silent success the only dialog is the thank-you box.
                var dialogBox = DialogBoxWindow.ShowDialogBoxOK(
                    L10N.Localize("RegistrationAlertTitle"),
                    L10N.Localize("RegistrationAlertThankYou"),
                    DialogKind.Information,
                    null
                );
            }

            return isRegistered;
        }

        public bool CheckRegistrationOnline(bool silent)
        {
            List<DialogButton> buttons = new List<DialogButton>();
            // The service is built with the action name and its response properties are read
            // straight afterwards, with no other call.
            RegistrationService registration_service = new RegistrationService("check_registration");

            // The key the service returns replaces the stored key in the settings; it is not saved
            // here, but the final offline comparison uses it.
            DiskAid.Properties.Settings.Default.regKey = registration_service.ResponseRegistrationKey;
            // Only "registered", "not_registered" and "pirate" are matched whatever silent is; the
            // other statuses are matched only when not silent, and any unlisted status shows
            // nothing.
            if (registration_service.ReponseStatus == "registered")
            {
                // ok
                if (!silent)
                    DialogBoxWindow.ShowDialogBoxOK(
                        L10N.Localize("RegistrationAlertTitle"),
                        L10N.Localize("RegistrationAlertThankYou"),
                        DialogKind.Information,
                        null
                    );
            }
            else if (registration_service.ReponseStatus == "not_registered")
            {
                if (!silent)
                {
                    buttons.Add(new DialogButton(L10N.Localize("MainMenuBuy"), DialogButton.Behavior.Default, 0));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonGetHelp"), DialogButton.Behavior.Normal, 1));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Cancel, 2));

                    int? dialogBoxResult = DialogBoxWindow.ShowDialogBoxWithCustomButtons(
                        L10N.Localize("RegistrationAlertTitle"),
                        registration_service.ResponseMessage,
                        DialogKind.Error,
                        buttons,
                        null
                    );

                    // Only the help button is acted on here; the buy button (0) leads nowhere.
                    if (dialogBoxResult == 1)
                        NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationHelpURL);
                }
            }
            else if (registration_service.ReponseStatus == "invalid_key" && !silent)
            {
                if (!silent)
                {
                    buttons.Add(new DialogButton(L10N.Localize("ButtonLostKey"), DialogButton.Behavior.Default, 0));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonGetHelp"), DialogButton.Behavior.Normal, 1));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Cancel, 2));

                    int? dialogBoxResult = DialogBoxWindow.ShowDialogBoxWithCustomButtons(
                        L10N.Localize("RegistrationAlertTitle"),
                        registration_service.ResponseMessage,
                        DialogKind.Error,
                        buttons,
                        null
                    );

                    if (dialogBoxResult == 0)
                        NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationLostKeyURL);
                    else if (dialogBoxResult == 1)
                        NORSANEX.CSharp.Windows.Application.OpenLink(Registration._RegistrationHelpURL);
                }
            }
            else if (registration_service.ReponseStatus == "expired" && !silent)
            {
                if (!silent)
                {
                    buttons.Add(new DialogButton(L10N.Localize("ButtonDownloadOlderVersion"), DialogButton.Behavior.Default, 0));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonBuyLatestVersion"), DialogButton.Behavior.Normal, 1));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Cancel, 2));

                    int? dialogBoxResult = DialogBoxWindow.ShowDialogBoxWithCustomButtons(
                        L10N.Localize("RegistrationAlertTitle"),
                        registration_service.ResponseMessage,
                        DialogKind.Warning,
                        buttons,
                        null
                    );

                    // Both pages come from the service response, not from the fixed URLs above.
                    if (dialogBoxResult == 0)
                        NORSANEX.CSharp.Windows.Application.OpenLink(registration_service.ResponseAvailableVersionDownloadPageURL);
                    else if (dialogBoxResult == 1)
                        NORSANEX.CSharp.Windows.Application.OpenLink(registration_service.ResponseStorePageURL);
                }
            }
            else if (registration_service.ReponseStatus == "no_slot_available" && !silent)
            {
                if (!silent)
                {
                    buttons.Add(new DialogButton(L10N.Localize("ButtonBuyANewLicense"), DialogButton.Behavior.Default, 0));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonResetAll"), DialogButton.Behavior.Normal, 1));
                    buttons.Add(new DialogButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Cancel, 2));

                    int? dialogBoxResult = DialogBoxWindow.ShowDialogBoxWithCustomButtons(
                        L10N.Localize("RegistrationAlertTitle"),
                        registration_service.ResponseMessage,
                        DialogKind.Warning,
                        buttons,
                        null
                    );

                    if (dialogBoxResult == 0)
                        NORSANEX.CSharp.Windows.Application.OpenLink(registration_service.ResponseStorePageURL);
                    else if (dialogBoxResult == 1)
                        registration_service = new RegistrationService("reset_registration");
                }
            }
            else if (registration_service.ReponseStatus == "pirate")
            {
                // This dialog is shown whatever silent is, and the button chosen is not acted on.
                buttons.Add(new DialogButton(L10N.Localize("MainMenuBuy"), DialogButton.Behavior.Default, 0));
                buttons.Add(new DialogButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Cancel, 1));

                DialogBoxWindow.ShowDialogBoxWithCustomButtons(
                    L10N.Localize("RegistrationAlertTitle"),
                    registration_service.ResponseMessage,
                    DialogKind.Warning,
                    buttons,
                    null
                );
            }

            // A non-null message screen id in the response raises OnPromoScreenDataAvailable with
            // the service object.
            if (registration_service.ResponseMessageScreenID != null)
                this.OnPromoScreenDataAvailable(registration_service);

            // The result comes from the offline hash comparison against the key the service just
            // returned, run silently so it adds no dialog of its own.
            return CheckRegistrationOffline(true);
        }
    }
}
