/*
 * Window container typed to FileInfoWindowController through its generic base; the constructor
 * hooks a one-shot Loaded handler, then loads the component.
 */
using System.Windows;
using DiskAid.CustomWindow;
using System.Windows.Controls;

namespace DiskAid.FileInfoWindow
{
    public class FileInfoWindowContainer : GenericCustomWindowContainer<FileInfoWindowController>
    {
        public FileInfoWindowContainer()
        {
            this.Loaded += _OnLoaded;
            InitializeComponent();
        }

        void _OnLoaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= _OnLoaded;
        }
    }
}
