using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.Medias
{
	/// <summary>
	///	The context menu of the media lists, also shown as the media views' actions menu.
	/// </summary>
	public partial class MediaMenuController : ContextMenuController
	{
		public MediaMenuController()
		{
			this.InitializeComponent();
		}
	}
}
