using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.Notes
{
	/// <summary>
	///	The context menu for the notes list, also shown as the notes view's actions menu.
	/// </summary>
	public partial class NoteMenuController : ContextMenuController
	{
		public NoteMenuController()
		{
			this.InitializeComponent();
		}
	}
}
