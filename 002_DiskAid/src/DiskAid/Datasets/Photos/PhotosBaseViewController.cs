using NORSANEX;
using DiskAid.Datasets.Storage;

namespace DiskAid.Datasets.Photos
{
	/// <summary>
	/// Base of the photo views (camera roll, photo library): a storage view over a photo storage
	/// root, which the subclass sets (StorageManager, RootItemNode and the tree's items) along with
	/// its own toolbar. Photos open in large icons by default, and the layout chosen in a photo
	/// view is remembered apart from the storage views' one.
	/// </summary>
	public class PhotosBaseViewController : StorageViewController
	{
		public PhotosBaseViewController( Device device ) : base( device )
		{
		}
		
		public override ContentLayout DefaultContentLayout()
		{
			return ContentLayout.LargeIconsView;
		}
		
		public override ContentLayout ContentLayoutSetting()
		{
			return (ContentLayout) Properties.Settings.Default.photosLastSelectedView;
		}
		
		public override void SetContentLayoutSetting( ContentLayout layout )
		{
			Properties.Settings.Default.photosLastSelectedView = (int) layout;
		}
	}
}
