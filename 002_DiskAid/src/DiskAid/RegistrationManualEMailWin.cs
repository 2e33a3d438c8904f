/*
 * Shows fixed instructions and a multiline box prefilled with the given email text so the user can
 * copy it; OK only closes the form.
 */
namespace DiskAid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RegistrationManualEMailWin : Form
    {
        private TextBox textEmailBody;
        private Label label1;
        private Button btnOK;
        private Button dfd;
        private System.ComponentModel.Container components;

        public RegistrationManualEMailWin(string emailBody)
        {
            this.InitializeComponent();
            // Edits the user makes in this box are not passed back anywhere by this class.
            this.textEmailBody.Text = emailBody;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wired to btnOK's Click event in InitializeComponent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegistrationManualEMailWin));
            this.textEmailBody = new TextBox();
            this.label1 = new Label();
            this.btnOK = new Button();
            this.dfd = new Button();
            base.SuspendLayout();
            this.textEmailBody.Location = new Point(12, 0x39);
            this.textEmailBody.Multiline = true;
            this.textEmailBody.Name = "textEmailBody";
            this.textEmailBody.Size = new Size(0x175, 140);
            this.textEmailBody.TabIndex = 0;
            this.label1.Location = new Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1b5, 0x2b);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please send us an email to help@vendor.example with the following content.\nYou will receive a registration key and further instructions in reply to your email\n(please allow 48 hours max).";
            this.btnOK.Location = new Point(0xa1, 0xcb);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.button1_Click);
            this.dfd.Location = new Point(0x70, 0x57);
            this.dfd.Name = "dfd";
            this.dfd.Size = new Size(0x4b, 0x17);
            this.dfd.TabIndex = 2;
            this.dfd.Text = "OK";
            this.dfd.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x18b, 0xee);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textEmailBody);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RegistrationManualEMailWin";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register DiskAid via Email";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
