/*
 * Hosts RegisterDiskAidWindow in the generic custom window container, centred on its owner and not
 * resizable.
 */
namespace DiskAid.Registration
{
    using DiskAid.CustomWindow;

    using System.Windows;

    public class RegisterDiskAidWindowContainer : GenericCustomWindowContainer<RegisterDiskAidWindow>
    {
        public RegisterDiskAidWindowContainer()
        {
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

            this.AllowResize = false;
            this.Loaded += this._OnLoaded;

            InitializeComponent();
        }

        private void _OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so it runs on the first Loaded only; it does nothing
            // else.
            this.Loaded -= this._OnLoaded;
        }
    }
}
