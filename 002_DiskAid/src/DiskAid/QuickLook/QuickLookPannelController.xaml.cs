namespace DiskAid.QuickLook
{
    using NORSANEX;
    using NORSANEX.Debugging;
    using NORSANEX.Helpers;

    using Externals;
    using Externals.Datasets.Storage;
    using Externals.Helpers;

    using System.Windows;
    using System.Windows.Controls;
    using Windows = NORSANEX.CSharp.Windows;
    using Helpers = Externals.Helpers;

    public partial class QuickLookPannelController : Window
    {
        // *********************************************************************
        // Constructors 
        // *********************************************************************
        public QuickLookPannelController()
        {
            this.InitializeComponent();
        }
    }
}
