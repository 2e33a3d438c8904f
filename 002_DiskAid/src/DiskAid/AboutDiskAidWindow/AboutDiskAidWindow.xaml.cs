using System.Windows;
using Application = NORSANEX.CSharp.Windows.Application;

namespace DiskAid.AboutDiskAidWindow
{
    public partial class AboutDiskAidWindow : Window
    {
        /// <summary>
        /// Both links are opened through Application.OpenLink from the button handlers below; the
        /// About and Terms buttons in the XAML are wired to those handlers by name.
        /// </summary>
        private static string _AboutPrivaZaURL = @"http://www.vendor.example";
        private static string _TermsAndConditionsURL = @"http://www.vendor.example/about/terms-and-conditions";

        public AboutDiskAidWindow()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the named TextBlocks only exist once the XAML
            // has been loaded.
            _VersionTextBlock.Text = Application.ApplicationVersionString();
            _CopyrightTextBlock.Text = "Copyright © 2014, PrivaZa" + "\n" + "All Rights Reserved";
        }

        private void
        _ButtonAboutPrivaZa_Click(object sender, RoutedEventArgs e)
        {
            Application.OpenLink(_AboutPrivaZaURL);
        }

        private void
        _ButtonTermsAndConditions_Click(object sender, RoutedEventArgs e)
        {
            Application.OpenLink(_TermsAndConditionsURL);
        }
    }
}
