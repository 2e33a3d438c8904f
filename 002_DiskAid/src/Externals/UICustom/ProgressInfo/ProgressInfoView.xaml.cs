/*
 * A progress page whose title, description, progress bar and button state live in dependency
 * properties. The Set methods let code on any thread change the bar value, the description or the
 * button's enabled flag by running the assignment on the page's dispatcher and waiting for it. The
 * button's behaviour comes from outside as ButtonAction, which the click handler runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Externals.UICustom.ProgressInfo
{
    /// <summary>
    /// Interaction logic for ProgressInfoView.xaml
    /// </summary>
    public partial class ProgressInfoView : Page
    {
        /// <summary>
        /// Callback for the click handler; the constructor sets it to null, and while it stays null
        /// a click does nothing.
        /// </summary>
        public Action ButtonAction { get; set; }

        public string TitleText
        {
            get { return (string)GetValue(TitleTextProperty); }
            set { SetValue(TitleTextProperty, value); }
        }
        public Visibility TitleVisibility
        {
            get { return (Visibility)GetValue(TitleVisibilityProperty); }
            set { SetValue(TitleVisibilityProperty, value); }
        }
        public static readonly DependencyProperty TitleTextProperty =
            DependencyProperty.Register("TitleText", typeof(string), typeof(ProgressInfoView),
            new PropertyMetadata(null));
        /// <summary>
        /// Title, bar and button visibilities all default to Visible; only the three text
        /// properties start as null.
        /// </summary>
        public static readonly DependencyProperty TitleVisibilityProperty =
            DependencyProperty.Register("TitleVisibility", typeof(Visibility), typeof(ProgressInfoView),
            new PropertyMetadata(Visibility.Visible));

        public string DescriptionText
        {
            get { return (string)GetValue(DescriptionTextProperty); }
            set { SetValue(DescriptionTextProperty, value); }
        }
        public int ProgressBarMax
        {
            get { return (int)GetValue(ProgressBarMaxProperty); }
            set { SetValue(ProgressBarMaxProperty, value); }
        }
        public int ProgressBarValue
        {
            get { return (int)GetValue(ProgressBarValueProperty); }
            set { SetValue(ProgressBarValueProperty, value); }
        }
        public Visibility ProgressBarVisibility
        {
            get { return (Visibility)GetValue(ProgressBarVisibilityProperty); }
            set { SetValue(ProgressBarVisibilityProperty, value); }
        }

        public static readonly DependencyProperty DescriptionTextProperty =
            DependencyProperty.Register("DescriptionText", typeof(string), typeof(ProgressInfoView),
            new PropertyMetadata(null));
        /// <summary>
        /// Max and value both default to 0, and no coercion is registered, so a value above the
        /// maximum is stored as given.
        /// </summary>
        public static readonly DependencyProperty ProgressBarMaxProperty =
            DependencyProperty.Register("ProgressBarMax", typeof(int), typeof(ProgressInfoView),
            new PropertyMetadata(0));
        public static readonly DependencyProperty ProgressBarValueProperty =
            DependencyProperty.Register("ProgressBarValue", typeof(int), typeof(ProgressInfoView),
            new PropertyMetadata(0));
        public static readonly DependencyProperty ProgressBarVisibilityProperty =
            DependencyProperty.Register("ProgressBarVisibility", typeof(Visibility), typeof(ProgressInfoView),
            new PropertyMetadata(Visibility.Visible));

        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }
        public Visibility ButtonVisibility
        {
            get { return (Visibility)GetValue(ButtonVisibilityProperty); }
            set { SetValue(ButtonVisibilityProperty, value); }
        }
        public bool ButtonEnabled
        {
            get { return (bool)GetValue(ButtonEnabledProperty); }
            set { SetValue(ButtonEnabledProperty, value); }
        }

        public static readonly DependencyProperty ButtonTextProperty =
            DependencyProperty.Register("ButtonText", typeof(string), typeof(ProgressInfoView),
            new PropertyMetadata(null));
        public static readonly DependencyProperty ButtonVisibilityProperty =
            DependencyProperty.Register("ButtonVisibility", typeof(Visibility), typeof(ProgressInfoView),
            new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// ButtonEnabled starts false and stays so until it is set, for example by
        /// SetButtonEnabled(true).
        /// </summary>
        public static readonly DependencyProperty ButtonEnabledProperty =
            DependencyProperty.Register("ButtonEnabled", typeof(bool), typeof(ProgressInfoView),
            new PropertyMetadata(false));

        public ProgressInfoView()
        {
            ButtonAction = null;
            // The Loaded handler is attached before the component loads; it only detaches itself,
            // so later loads run nothing.
            this.Loaded += _ProgressInfoView_Loaded;
            InitializeComponent();
        }

        private void _ProgressInfoView_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= _ProgressInfoView_Loaded;
        }

        public void SetProgressBarValue(int value)
        {
            // Dispatcher.Invoke is synchronous: from another thread the caller blocks until the
            // dispatcher thread has stored the value, and on that thread it runs at once. Setting
            // the property directly from another thread would throw, because dependency objects
            // check thread access.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.ProgressBarValue = value;
            }));
        }

        public void SetText(string value)
        {
            // Same blocking hand-off for the description; a null value is stored as given.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.DescriptionText = value;
            }));
        }

        public void SetButtonEnabled(bool value)
        {
            // Same pattern for the enabled flag, so code off the UI thread can turn the button on
            // or off.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.ButtonEnabled = value;
            }));
        }

        /// <summary>
        /// Runs whatever ButtonAction holds at the moment of the click, so it can be swapped
        /// between clicks; any exception it throws escapes this handler.
        /// </summary>
        private void _ButtonClicked(object sender, RoutedEventArgs e)
        {
            // Call button click handler
            if (ButtonAction != null)
                ButtonAction();
        }
    }
}
