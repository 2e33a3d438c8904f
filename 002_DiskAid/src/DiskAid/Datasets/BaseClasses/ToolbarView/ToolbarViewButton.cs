using System.Windows.Controls;

namespace DiskAid.Datasets.BaseClasses.ToolbarView
{
	/// <summary>
	///	A toolbar element whose button runs its command.
	/// </summary>
	public class ToolbarViewButton : ToolbarViewElement
	{
		private readonly Button _Button = new Button();

		public ToolbarViewButton()
		{
			Content = _Button;
		}

		public override Button Button
		{
			get { return _Button; }
		}

		protected override void UpdateAppearance()
		{
			base.UpdateAppearance();
			_Button.Command = Command;
		}
	}
}
