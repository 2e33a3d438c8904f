/*
 * Shows a progress dialog with a status line, a progress bar and an optional Cancel button, whose
 * setters can be called from any thread. It shares the DAHandler instance with the rest of the
 * program. Cancel frees the native device handle in dg.iOS.idevice and raises the cancel flag on
 * dg.media, and Dispose frees that handle only if Cancel has not.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DiskAid
{
    public class StatusDialog : System.Windows.Forms.Form
    {
        public DAHandler dg;
        private ProgressBar progressBar;
        private Label labelStatus;
        private Button btnCancel;
        /// <summary>
        /// Set only by the Cancel handler, so that Dispose does not free the same device handle a
        /// second time.
        /// </summary>
        private bool deviceReleased;
        private System.ComponentModel.Container components;

        public StatusDialog(string title, string status, bool cancelButtonVisible)
        {
            bool initialized = false;

            try
            {
                this.dg = DAHandler.getInstance();

                InitializeComponent();

                this.Text = title;

                this.setLabelStatus(status);

                this.setProgressBar(0);

                this.btnCancel.Visible = cancelButtonVisible;

                initialized = true;
            }
            finally
            {
                // If any step above throws, the partly built form is disposed before the exception
                // propagates; calling base.Dispose skips the override, so the device handle is not
                // freed on this path.
                if (initialized == false)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        unsafe protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dg.iOS.idevice must point to valid native memory whenever this runs with
                // disposing true, unless the Cancel button has already released it.
                if (!deviceReleased && *((byte*)dg.iOS.idevice + 8) != 0)
                {
                    // Reached only when Cancel has not freed the handle and the byte eight bytes
                    // into the native structure is nonzero.
                    detect_filesystem.idevice_free(dg.iOS.idevice);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusDialog));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 36);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(270, 12);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.ForeColor = System.Drawing.Color.White;
            this.labelStatus.Location = new System.Drawing.Point(12, 14);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(270, 13);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "label1";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(108, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // StatusDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(294, 87);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatusDialog";
            this.Opacity = 0.9D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StatusDialog";
            this.ResumeLayout(false);

        }
		#endregion


        public delegate void setLabelStatusCallBack(string value);

        public void setLabelStatus(string value)
        {
            object[] args = null;
            setLabelStatusCallBack op = null;

            // From a worker thread, Invoke re-enters this same method on the UI thread and blocks
            // the caller until the label is set; there InvokeRequired is false.
            if (this.labelStatus.InvokeRequired)
            {
                op = new setLabelStatusCallBack(this.setLabelStatus);

                args = new object[1];
                args[0] = value;

                this.Invoke(op, args);
            }
            else
            {
                this.labelStatus.Text = value;
            }
        }

        public delegate void setProgressBarCallBack(int value);

        public void setProgressBar(int value)
        {
            object[] args = null;
            setProgressBarCallBack op = null;

            if (this.progressBar.InvokeRequired)
            {
                op = new setProgressBarCallBack(this.setProgressBar);

                args = new object[1];
                args[0] = value;

                this.Invoke(op, args);
            }
            else
            {
                // The value must lie within the bar's default range of 0 to 100, or the setter
                // throws; for example, setProgressBar(50) fills half the bar.
                this.progressBar.Value = value;
            }
        }

        unsafe private void btnCancel_Click(object sender, EventArgs e)
        {
            detect_filesystem.idevice_free(dg.iOS.idevice);
            deviceReleased = true;

            dg.media.cancelOperation = true;

            this.Close();
        }
    }
}
