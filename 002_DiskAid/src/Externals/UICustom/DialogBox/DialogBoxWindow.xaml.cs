/*
 * Shows the app's modal message dialogs and the common folder, open and save pickers. Every static
 * dialog checks _CalledOffApplicationDispatcher, either itself or through the method it calls.
 * When it is off that thread, it runs again through Dispatcher.Invoke, so a worker thread can ask
 * and wait for the answer. A dialog is built by the constructor, which fills the text, the icon,
 * the check box and a preset button set, and AddButton then adds any custom buttons. Clicking a
 * button stores its value in Result and sets DialogResult, which closes the modal window, and the
 * Closed handler then hands Result and the check box value to the optional result delegate.
 * ApplicationSettings and DefaultOwnerWindowGetter are static hooks that all dialogs share; when
 * they are null, nothing is remembered and no default owner is used.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using NORSANEX.Helpers;

namespace Externals.UICustom.DialogBox
{
    /// <summary>
    /// The app's dialog box: a title, a message, an optional text or password prompt, an optional
    /// check box and its buttons. The static Show methods open one modally and answer the result
    /// value of the button clicked (null when the window is closed without a button).
    /// </summary>
    public partial class DialogBoxWindow : Window
    {
        /// <summary>
        /// Which password boxes a password prompt shows: one, or the old, new and confirmation
        /// passwords, or the new and confirmation passwords.
        /// </summary>
        public enum PasswordBoxStyle
        {
            /// <summary>
            /// Default is the only style that shows just _PasswordBox; ChangePassword shows all
            /// three boxes and NewPassword only the second and third, as the PasswordStyle setter
            /// does.
            /// </summary>
            Default,
            ChangePassword,
            NewPassword
        }

        #region Settings hooks

        /// <summary>
        /// Where a check box's value is remembered under its settings key, and the folder browser
        /// remembers its last folder.
        /// </summary>
        public static ApplicationSettingsBase ApplicationSettings { get; set; }

        /// <summary>
        /// Names the setting in which ShowFolderBrowserDialog keeps the last folder chosen; while
        /// it or ApplicationSettings is null, no folder is read or saved.
        /// </summary>
        public static string FolderBrowserDialogLastPathSettingsKey { get; set; }

        /// <summary>
        /// Gives the owner of a dialog opened without one.
        /// </summary>
        public static Func<Window> DefaultOwnerWindowGetter { get; set; }

        #endregion

        /// <summary>
        /// Both prompt rows start collapsed, so a dialog shows neither prompt until a caller sets
        /// TextBoxRowVisibility or PasswordBoxRowVisibility to Visible.
        /// </summary>
        public static readonly DependencyProperty TextBoxRowVisibilityProperty = DependencyProperty.Register("TextBoxRowVisibility", typeof(Visibility), typeof(DialogBoxWindow), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty PasswordBoxRowVisibilityProperty = DependencyProperty.Register("PasswordBoxRowVisibility", typeof(Visibility), typeof(DialogBoxWindow), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// May be null; when set, it is called once, from the Closed handler, after the window is
        /// gone.
        /// </summary>
        private readonly DialogResultDelegate _ResultDelegate;
        private PasswordBoxStyle _PasswordStyle;

        /// <summary>
        /// The result value of the button clicked, null until one is.
        /// </summary>
        public int? Result { get; private set; }

        public DialogBoxWindow(string title, string message, DialogKind kind, DialogButtonsKind buttonsKind, Window owner = null, DialogResultDelegate resultDelegate = null, string checkBoxText = null, bool checkBoxValue = false)
        {
            InitializeComponent();

            Title = title;
            _TitleTextBlock.Text = title;
            _MessageTextBlock.Text = message;
            // The icon is the image named after the kind; for example, DialogKind.Error gives the
            // name DialogBoxError.
            _KindImage.Source = Helpers.Image.ImageNamed("DialogBox" + kind);
            _ResultDelegate = resultDelegate;
            // Goes through the property, not the field, so the three password boxes start in the
            // Default layout with only the first one shown.
            PasswordStyle = PasswordBoxStyle.Default;

            // Null or empty text leaves the check box as the XAML made it, and checkBoxValue is
            // then not applied.
            if (!string.IsNullOrEmpty(checkBoxText))
            {
                _CheckBox.Content = checkBoxText;
                _CheckBox.IsChecked = checkBoxValue;
                _CheckBox.Visibility = Visibility.Visible;
            }

            // OK and Yes return 1 and Cancel returns 0; No returns 0 in YesNo but 2 in
            // YesNoCancel, so there it can be told from Cancel; a kind with no case here, such as
            // NoButton, adds nothing and leaves the buttons to AddButton.
            switch (buttonsKind)
            {
                case DialogButtonsKind.OK:
                    AddButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Default, 1);
                    break;
                case DialogButtonsKind.OKCancel:
                    AddButton(L10N.Localize("ButtonOK"), DialogButton.Behavior.Default, 1);
                    AddButton(L10N.Localize("ButtonCancel"), DialogButton.Behavior.Cancel, 0);
                    break;
                case DialogButtonsKind.YesNo:
                    AddButton(L10N.Localize("ButtonYes"), DialogButton.Behavior.Default, 1);
                    AddButton(L10N.Localize("ButtonNo"), DialogButton.Behavior.Cancel, 0);
                    break;
                case DialogButtonsKind.YesNoCancel:
                    AddButton(L10N.Localize("ButtonYes"), DialogButton.Behavior.Default, 1);
                    AddButton(L10N.Localize("ButtonNo"), DialogButton.Behavior.Normal, 2);
                    AddButton(L10N.Localize("ButtonCancel"), DialogButton.Behavior.Cancel, 0);
                    break;
            }

            // An explicit owner wins over DefaultOwnerWindowGetter; WPF refuses an Owner that has
            // never been shown, so a window that is not loaded is skipped and the dialog centers
            // on the screen instead.
            owner = owner ?? (DefaultOwnerWindowGetter != null ? DefaultOwnerWindowGetter() : null);
            if (owner != null && owner.IsLoaded)
                Owner = owner;
            else
                WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // Fires on every close, so the delegate also runs when the window is closed without a
            // button, and it then gets a null Result.
            Closed += (sender, e) =>
            {
                if (_ResultDelegate != null)
                    _ResultDelegate(Result, CheckBoxValue);
            };
        }

        /// <summary>
        /// A button that closes the dialog with its result value; a nonzero value reads as a true
        /// DialogResult.
        /// </summary>
        public void AddButton(string text, DialogButton.Behavior behavior, int resultValue)
        {
            // Default makes Enter click this button and Cancel makes Escape click it, so Escape
            // records the Cancel value rather than leaving Result null; Normal sets neither.
            var button = new Button
            {
                Content = text,
                MinWidth = 80,
                Margin = new Thickness(8, 0, 0, 0),
                IsDefault = behavior == DialogButton.Behavior.Default,
                IsCancel = behavior == DialogButton.Behavior.Cancel
            };
            button.Click += (sender, e) =>
            {
                // Setting DialogResult ends ShowDialog and closes the window; any nonzero value is
                // true, so No in YesNoCancel (2) gives true while Cancel (0) gives false.
                Result = resultValue;
                DialogResult = resultValue != 0;
            };
            _ButtonsPanel.Children.Add(button);
        }

        public void AddButton(DialogButton button)
        {
            // A button whose ResultValue is null returns 0, the same as Cancel.
            AddButton(button.Text, button.BehaviorType, button.ResultValue ?? 0);
        }

        #region Prompt

        public Visibility TextBoxRowVisibility
        {
            get { return (Visibility)GetValue(TextBoxRowVisibilityProperty); }
            set { SetValue(TextBoxRowVisibilityProperty, value); }
        }

        public Visibility PasswordBoxRowVisibility
        {
            get { return (Visibility)GetValue(PasswordBoxRowVisibilityProperty); }
            set { SetValue(PasswordBoxRowVisibilityProperty, value); }
        }

        public PasswordBoxStyle PasswordStyle
        {
            get { return _PasswordStyle; }
            set
            {
                _PasswordStyle = value;
                _PasswordBox.Visibility = value == PasswordBoxStyle.NewPassword ? Visibility.Collapsed : Visibility.Visible;
                _PasswordBox2.Visibility = value == PasswordBoxStyle.Default ? Visibility.Collapsed : Visibility.Visible;
                _PasswordBox3.Visibility = value == PasswordBoxStyle.Default ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public string TextBoxText
        {
            get { return _TextBox.Text; }
            set { _TextBox.Text = value; }
        }

        public string PasswordBoxText
        {
            get { return _PasswordBox.Password; }
            set { _PasswordBox.Password = value; }
        }

        public string PasswordBoxText2
        {
            get { return _PasswordBox2.Password; }
            set { _PasswordBox2.Password = value; }
        }

        public string PasswordBoxText3
        {
            get { return _PasswordBox3.Password; }
            set { _PasswordBox3.Password = value; }
        }

        public bool CheckBoxValue
        {
            // An unset (null) check state reads as false.
            get { return _CheckBox.IsChecked == true; }
        }

        #endregion

        #region Static dialogs

        /// <summary>
        /// True when called from another thread than the application's, where a window can't be
        /// made (a worker's check or import): the static dialogs then run again on the
        /// application's dispatcher and their caller waits for the answer.
        /// </summary>
        private static bool _CalledOffApplicationDispatcher
        {
            // With no Application at all, this is false and the dialog is built on the calling
            // thread.
            get { return Application.Current != null && !Application.Current.Dispatcher.CheckAccess(); }
        }

        public static int? ShowDialogBoxWithCustomButtons(string title, string message, DialogKind kind, List<DialogButton> buttons, Window owner = null)
        {
            // Invoke blocks this thread until the same method, run again on the dispatcher thread,
            // has returned the user's answer.
            if (_CalledOffApplicationDispatcher) return Application.Current.Dispatcher.Invoke(() => ShowDialogBoxWithCustomButtons(title, message, kind, buttons, owner));
            // NoButton gives an empty button row, so only the buttons in the list show, in list
            // order.
            var dialog = new DialogBoxWindow(title, message, kind, DialogButtonsKind.NoButton, owner);
            foreach (var button in buttons)
                dialog.AddButton(button.Text, button.BehaviorType, button.ResultValue ?? 0);
            dialog.ShowDialog();
            return dialog.Result;
        }

        /// <summary>
        /// The check box's value is remembered in the setting named settingsKey, when one is given.
        /// </summary>
        public static int? ShowDialogBoxWitchCheckBoxAndCustomButtons(string title, string message, DialogKind kind, List<DialogButton> buttons, string checkBoxText, bool checkBoxValue, string settingsKey, DialogResultDelegate resultDelegate = null, Window owner = null)
        {
            if (_CalledOffApplicationDispatcher) return Application.Current.Dispatcher.Invoke(() => ShowDialogBoxWitchCheckBoxAndCustomButtons(title, message, kind, buttons, checkBoxText, checkBoxValue, settingsKey, resultDelegate, owner));
            var dialog = new DialogBoxWindow(title, message, kind, DialogButtonsKind.NoButton, owner, resultDelegate, checkBoxText, checkBoxValue);
            foreach (var button in buttons)
                dialog.AddButton(button.Text, button.BehaviorType, button.ResultValue ?? 0);
            dialog.ShowDialog();
            // Runs after the window has closed and after the result delegate was called, for every
            // outcome including a close without a button; the indexer changes the value in memory
            // only, and it reaches disk only when the settings are saved.
            if (settingsKey != null && ApplicationSettings != null)
                ApplicationSettings[settingsKey] = dialog.CheckBoxValue;
            return dialog.Result;
        }

        public static int? ShowDialogBoxOK(string title, string message, DialogKind kind, Window owner = null)
        {
            if (_CalledOffApplicationDispatcher) return Application.Current.Dispatcher.Invoke(() => ShowDialogBoxOK(title, message, kind, owner));
            var dialog = new DialogBoxWindow(title, message, kind, DialogButtonsKind.OK, owner);
            dialog.ShowDialog();
            return dialog.Result;
        }

        public static int? ShowDialogBoxInfo(string title, string message, Window owner = null)
        {
            return ShowDialogBoxOK(title, message, DialogKind.Information, owner);
        }

        public static int? ShowDialogBoxError(string title, string message, Window owner = null)
        {
            return ShowDialogBoxOK(title, message, DialogKind.Error, owner);
        }

        public static int? ShowDialogBoxWarning(string title, string message, Window owner = null)
        {
            return ShowDialogBoxOK(title, message, DialogKind.Warning, owner);
        }

        public static bool ShowDialogBoxQuestionOKCancel(string title, string message, Window owner = null)
        {
            if (_CalledOffApplicationDispatcher) return Application.Current.Dispatcher.Invoke(() => ShowDialogBoxQuestionOKCancel(title, message, owner));
            // ShowDialog gives true only when OK was clicked; Cancel, Escape or closing the window
            // give false or null, so all of them read as false.
            return new DialogBoxWindow(title, message, DialogKind.Question, DialogButtonsKind.OKCancel, owner).ShowDialog() == true;
        }

        /// <summary>
        /// The folder chosen, or null. Without a path it starts in the last folder chosen, which
        /// it remembers in the setting FolderBrowserDialogLastPathSettingsKey names.
        /// </summary>
        public static string ShowFolderBrowserDialog(string path = null, Window owner = null)
        {
            if (_CalledOffApplicationDispatcher) return Application.Current.Dispatcher.Invoke(() => ShowFolderBrowserDialog(path, owner));
            bool remembers = ApplicationSettings != null && FolderBrowserDialogLastPathSettingsKey != null;
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                // The start folder is the path given; otherwise it is the remembered folder, when
                // remembering is on and the setting holds a string; otherwise it is an empty path.
                dialog.SelectedPath = path ?? (remembers ? ApplicationSettings[FolderBrowserDialogLastPathSettingsKey] as string : null) ?? "";
                // On cancel, nothing is remembered and null is returned.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return null;
                if (remembers)
                    ApplicationSettings[FolderBrowserDialogLastPathSettingsKey] = dialog.SelectedPath;
                return dialog.SelectedPath;
            }
        }

        public static string ShowSaveDialog(string title, string fileName, string defaultExt, string filter, Window owner = null)
        {
            // Null arguments become empty strings; the dialog is then shown through _ShowDialog,
            // which moves to the application's dispatcher when needed.
            var dialog = new Microsoft.Win32.SaveFileDialog { Title = title ?? "", FileName = fileName ?? "", DefaultExt = defaultExt ?? "", Filter = filter ?? "" };
            return _ShowDialog(dialog, owner) ? dialog.FileName : null;
        }

        public static string[] ShowOpenDialog(string title, string defaultExt, string filter, Window owner = null)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Title = title ?? "", DefaultExt = defaultExt ?? "", Filter = filter ?? "", Multiselect = true };
            // Multiselect is on, so FileNames holds every file chosen; the result is null on
            // cancel.
            return _ShowDialog(dialog, owner) ? dialog.FileNames : null;
        }

        public static string ShowOpenDialogForSingleFile(string title, string defaultExt, string filter, Window owner = null)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Title = title ?? "", DefaultExt = defaultExt ?? "", Filter = filter ?? "" };
            return _ShowDialog(dialog, owner) ? dialog.FileName : null;
        }

        private static bool _ShowDialog(Microsoft.Win32.CommonDialog dialog, Window owner)
        {
            if (_CalledOffApplicationDispatcher) return Application.Current.Dispatcher.Invoke(() => _ShowDialog(dialog, owner));
            // Here the fallback owner is used whether or not it is loaded, and the Win32 dialog
            // returns true only when the user confirmed.
            owner = owner ?? (DefaultOwnerWindowGetter != null ? DefaultOwnerWindowGetter() : null);
            return (owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog()) == true;
        }

        #endregion
    }
}
