using System;
using System.Windows.Forms;
using System.Drawing;

namespace DiskAid

{
	partial class DiskAidStatus
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					releaseResources();
				}
				finally{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		private unsafe void releaseResources()
		{
			if (*((byte*)daWin.mdW + 8) != 0)
			{
				Module1.aoj(daWin.mdW);
			}
			if (components != null)
			{
				components.Dispose();
			}
		}


		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		
		#region "Windows Form Designer generated code "
		
		[System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
		{
			
			System.ComponentModel.ComponentResourceManager resources;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskAidStatus));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelStatus = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			System.Drawing.Point pointTempArg = new System.Drawing.Point(12, 36);
			this.progressBar.Location = pointTempArg;
			this.progressBar.Name = "progressBar";
			System.Drawing.Size sizeTempArg = new System.Drawing.Size(270, 12);
			this.progressBar.Size = sizeTempArg;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 0;
			// 
			// labelStatus
			// 
			System.Drawing.Color colorTempArg = System.Drawing.Color.White;
			this.labelStatus.ForeColor = colorTempArg;
			System.Drawing.Point pointTempArg2 = new System.Drawing.Point(12, 14);
			this.labelStatus.Location = pointTempArg2;
			this.labelStatus.Name = "labelStatus";
			System.Drawing.Size sizeTempArg2 = new System.Drawing.Size(270, 13);
			this.labelStatus.Size = sizeTempArg2;
			this.labelStatus.TabIndex = 1;
			this.labelStatus.Text = "label1";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			System.Drawing.Point pointTempArg3 = new System.Drawing.Point(108, 57);
			this.btnCancel.Location = pointTempArg3;
			this.btnCancel.Name = "btnCancel";
			System.Drawing.Size sizeTempArg3 = new System.Drawing.Size(75, 23);
			this.btnCancel.Size = sizeTempArg3;
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// DiskAidStatus
			// 
			System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleDimensions = autoScaleDimensions;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			System.Drawing.Color colorTempArg2 = System.Drawing.Color.Black;
			this.BackColor = colorTempArg2;
			System.Drawing.Size sizeTempArg4 = new System.Drawing.Size(294, 87);
			this.ClientSize = sizeTempArg4;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiskAidStatus";
			this.Opacity = 0.9;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DiskAidStatus";
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Button btnCancel;
	}
}
