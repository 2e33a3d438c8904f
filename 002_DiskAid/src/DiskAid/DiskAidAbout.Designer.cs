using System;
using System.Windows.Forms;
using System.Drawing;

namespace DiskAid
{
	partial class DiskAidAbout
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					disposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		// dispose the component list
		private void disposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		#region "Windows Form Designer generated code"
		
		[System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources;
			
			resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskAid.DiskAidAbout));
			label3 = new System.Windows.Forms.Label();
			linkLabel3 = new System.Windows.Forms.LinkLabel();
			label4 = new System.Windows.Forms.Label();
			linkLabel4 = new System.Windows.Forms.LinkLabel();
			labelCopyright = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			System.Drawing.Color colorTempArg = System.Drawing.Color.White;
			label3.ForeColor = colorTempArg;
			System.Drawing.Point pointTempArg = new System.Drawing.Point(12, 183);
			label3.Location = pointTempArg;
			label3.Name = "label3";
			System.Drawing.Size sizeTempArg = new System.Drawing.Size(95, 17);
			label3.Size = sizeTempArg;
			label3.TabIndex = 4;
			label3.Text = "Visit us at : ";
			// 
			// linkLabel3
			// 
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			System.Drawing.Color colorTempArg2 = System.Drawing.Color.CornflowerBlue;
			this.linkLabel3.LinkColor = colorTempArg2;
			System.Drawing.Point pointTempArg2 = new System.Drawing.Point(107, 183);
			this.linkLabel3.Location = pointTempArg2;
			this.linkLabel3.Name = "linkLabel3";
			System.Drawing.Size sizeTempArg2 = new System.Drawing.Size(167, 17);
			this.linkLabel3.Size = sizeTempArg2;
			this.linkLabel3.TabIndex = 5;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "http://www.privaza.example";
			this.linkLabel3.LinkClicked +=new LinkLabelLinkClickedEventHandler(link_LinkClicked);
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			System.Drawing.Color colorTempArg3 = System.Drawing.Color.White;
			label4.ForeColor = colorTempArg3;
			System.Drawing.Point pointTempArg3 = new System.Drawing.Point(12, 212);
			label4.Location = pointTempArg3;
			label4.Name = "label4";
			System.Drawing.Size sizeTempArg3 = new System.Drawing.Size(262, 13);
			label4.Size = sizeTempArg3;
			label4.TabIndex = 6;
			label4.Text = "End User License Agreement is available at :";
			// 
			// linkLabel4
			// 
			this.linkLabel4.AutoSize = true;
			System.Drawing.Color colorTempArg4 = System.Drawing.Color.CornflowerBlue;
			this.linkLabel4.LinkColor = colorTempArg4;
			System.Drawing.Point pointTempArg4 = new System.Drawing.Point(12, 225);
			this.linkLabel4.Location = pointTempArg4;
			this.linkLabel4.Name = "linkLabel4";
			System.Drawing.Size sizeTempArg4 = new System.Drawing.Size(251, 13);
			this.linkLabel4.Size = sizeTempArg4;
			this.linkLabel4.TabIndex = 7;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "http://www.privaza.example/about/terms-and-conditions";
			this.linkLabel4.LinkClicked +=new LinkLabelLinkClickedEventHandler(link_LinkClicked);
			// 
			// labelCopyright
			// 
			this.labelCopyright.AutoSize = true;
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			System.Drawing.Color colorTempArg5 = System.Drawing.Color.White;
			this.labelCopyright.ForeColor = colorTempArg5;
			System.Drawing.Point pointTempArg5 = new System.Drawing.Point(12, 18);
			this.labelCopyright.Location = pointTempArg5;
			this.labelCopyright.Name = "labelCopyright";
			System.Drawing.Size sizeTempArg5 = new System.Drawing.Size(52, 17);
			this.labelCopyright.Size = sizeTempArg5;
			this.labelCopyright.TabIndex = 8;
			this.labelCopyright.Text = "label5";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			System.Drawing.Color colorTempArg6 = System.Drawing.Color.White;
			label6.ForeColor = colorTempArg6;
			System.Drawing.Point pointTempArg6 = new System.Drawing.Point(12, 62);
			label6.Location = pointTempArg6;
			label6.Name = "label6";
			System.Drawing.Size sizeTempArg6 = new System.Drawing.Size(131, 13);
			label6.Size = sizeTempArg6;
			label6.TabIndex = 11;
			label6.Text = "DiskAid is Shareware.";
			// 
			// label1
			// 
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			System.Drawing.Color colorTempArg7 = System.Drawing.Color.White;
			label1.ForeColor = colorTempArg7;
			System.Drawing.Point pointTempArg7 = new System.Drawing.Point(12, 115);
			label1.Location = pointTempArg7;
			label1.Name = "label1";
			System.Drawing.Size sizeTempArg7 = new System.Drawing.Size(350, 29);
			label1.Size = sizeTempArg7;
			label1.TabIndex = 12;
			label1.Text = "DiskAid  'as-is', no warranty. PrivaZa cannot be held liable for any potential problem while using DiskAid.";
			// 
			// DiskAidAbout
			// 
			System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleDimensions = autoScaleDimensions;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			System.Drawing.Color colorTempArg8 = System.Drawing.Color.Black;
			this.BackColor = colorTempArg8;
			System.Drawing.Size sizeTempArg8 = new System.Drawing.Size(367, 259);
			this.ClientSize = sizeTempArg8;
			this.Controls.Add(label1);
			this.Controls.Add(label6);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.linkLabel4);
			this.Controls.Add(label4);
			this.Controls.Add(this.linkLabel3);
			this.Controls.Add(label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiskAidAbout";
			this.Opacity = 0.9;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About DiskAid";
			this.ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		private System.ComponentModel.Container components;
				
		private System.Windows.Forms.LinkLabel linkLabel3;
		private void link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
			LinkLabel linkLabel1;
			linkLabel1 = (LinkLabel)sender;


			System.Diagnostics.Process.Start(linkLabel1.Text);
			
		}
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabel4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelCopyright;
        private Label label6;
        private Label label1;
	}
}
