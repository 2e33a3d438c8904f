/*
 * Frames the about window in the custom window chrome, centred on its owner with resizing turned
 * off; its Loaded handler only unsubscribes itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace DiskAid.AboutDiskAidWindow
{
    public class AboutDiskAidWindowContainer : CustomWindow.GenericCustomWindowContainer<AboutDiskAidWindow>
    {
        public AboutDiskAidWindowContainer()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            AllowResize = false;
            Loaded += _OnLoaded;
            InitializeComponent();
        }

        private void
        _OnLoaded(object sender, RoutedEventArgs e)
        {
             Loaded -= _OnLoaded;
        }
    }
}
