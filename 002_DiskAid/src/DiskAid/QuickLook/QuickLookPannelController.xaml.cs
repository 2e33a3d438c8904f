namespace DiskAid.QuickLook
{
    using NORSANEX;
    using NORSANEX.Debugging;
    using NORSANEX.Helpers;
    using NORSANEX.Miscellaneous;

    using Externals;
    using Externals.Datasets.Storage;
    using Externals.Helpers;
    using Externals.Ressources;
    using Externals.UICustom.Windows;

    using System.Windows;
    using System.Windows.Controls;
    using Tools = NORSANEX.CSharp.Tools;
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
