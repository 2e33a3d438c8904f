namespace DiskAid.Datasets.Medias
{
    /// <summary>
    /// The list of media tracks shown by the media and playlist views: a toolkit ListView whose
    /// GridView holds every column a media list can show, bound to the hosting view's
    /// MediaCollectionView. The hosting view chooses and orders the visible columns.
    /// </summary>
    public partial class MediaListViewController : NORSANEX.CSharp.Windows.Controls.ListView
    {
        public MediaListViewController()
        {
            InitializeComponent();
        }
    }
}
