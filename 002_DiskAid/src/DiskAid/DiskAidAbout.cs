using System;
using System.Windows.Forms;



namespace DiskAid
{
	public partial class DiskAidAbout : Form
	{

		public DiskAidAbout()
		{
			bool initSucceeded = false;
			try
			{
				InitializeComponent();
                decimal version = Convert.ToDecimal(4.6);
				// "F" uses the current culture's decimal digits, so 4.6 typically shows as 4.60.
				labelCopyright.Text = "Copyright © 2011 PrivaZa / " + "DiskAid" + " v" + version.ToString("F");
				initSucceeded = true;
			}
			finally
			{
				// Only reached without the flag set when an exception is propagating.
				if (!initSucceeded)
				{
					base.Dispose(true);
				}
			}	
		} // end of DiskAidAbout
	}
}
