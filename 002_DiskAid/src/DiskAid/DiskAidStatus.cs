using System;
using System.Windows.Forms;


namespace DiskAid
{
    public partial class DiskAidStatus : Form

    {
        public delegate void setLabelStatusCallBack(string value);
        public delegate void setProgressBarCallBack(int value);

        public DiskAidWin daWin;

        public DiskAidStatus(DiskAidWin parent, string title, string status, bool cancelButtonVisible)
            : base()
        {
            bool initSucceeded = false;
            try
            {
                // Assigned first, because the cancel handler and releaseResources read daWin.mdW.
                daWin = parent;

                InitializeComponent();

                this.Text = title;
                
                setLabelStatus(status);
                setProgressBar(0);

                btnCancel.Visible = cancelButtonVisible;
			
				initSucceeded = true;
			}
			finally
			{
				if (!initSucceeded)
				{
					base.Dispose(true);
				}			
			}
	
		} // end of DiskAidStatus
		
		/// <summary>
		/// set text on status label
		/// </summary>
		/// <param name="value"></param>
		/// <remarks>
		/// </remarks>
		public void setLabelStatus(string value)
		{
			setLabelStatusCallBack d = null;
			object[] o = null;
			
			
			// From a worker thread, Invoke re-enters this method on the UI thread and blocks the
			// caller until the label is set.
			if (this.labelStatus.InvokeRequired == true)
			{
				d = new setLabelStatusCallBack(setLabelStatus);
				o = new object[] { value };
				this.Invoke(d, o);							
			}
			else
			{
				this.labelStatus.Text = value;
			}
			
		} // end of function setLabelStatus
		
		
		public void setProgressBar(int value)
		{
			setProgressBarCallBack d = null;
			object[] o = null;
			
			
			if (this.progressBar.InvokeRequired == true)
			{
				d = new setProgressBarCallBack(setProgressBar);
				o = new object[] { value };
				this.Invoke(d, o);						
			}
			else 
			{
				// The bar keeps the default range 0 to 100, so values outside it throw
				// ArgumentOutOfRangeException.
				this.progressBar.Value = (int)value;
			}
			
		} // end of function setProgressBar
		
		
		// handler for cancel button clicked
		private unsafe void btnCancel_Click(object sender, EventArgs e)
		{
			// btnCancel also carries DialogResult.Cancel, so when the window is shown modally the
			// click ends the dialog with that result.
			Module1.aoj(daWin.mdW);
			this.Close();
			
		} // end of function btnCancel_Click
		
	} // end of class DiskAidStatus
	
	
} // end of namespace
