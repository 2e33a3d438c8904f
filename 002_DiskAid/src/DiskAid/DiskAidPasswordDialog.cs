/*
 * Asks for a password and reports the outcome through fields of the DiskAidWin passed in. OK
 * stores response 2, the remember-password flag and the typed text in backupPassword, while Cancel
 * stores response 1 only. The constructor never sets dialogResponse, so closing the window another
 * way leaves whatever value it held before.
 */
namespace DiskAid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DiskAidPasswordDialog : Form
    {
        public DiskAidWin mainWin;
        private CheckBox checkBoxRememberPassword;
        private TextBox textBoxPassword;
        private Label labelMessage;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.Container components;

        public DiskAidPasswordDialog(DiskAidWin win, string title, string message)
        {
            this.InitializeComponent();
            this.Text = title;
            this.labelMessage.Text = message;
            this.mainWin = win;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskAidPasswordDialog));
            this.checkBoxRememberPassword = new CheckBox();
            this.textBoxPassword = new TextBox();
            this.labelMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.checkBoxRememberPassword.AutoSize = true;
            this.checkBoxRememberPassword.Location = new Point(11, 0x55);
            this.checkBoxRememberPassword.Name = "checkBoxRememberPassword";
            this.checkBoxRememberPassword.Size = new Size(0x7d, 0x11);
            this.checkBoxRememberPassword.TabIndex = 0;
            this.checkBoxRememberPassword.Text = "Remember password";
            this.checkBoxRememberPassword.UseVisualStyleBackColor = true;
            this.textBoxPassword.Location = new Point(10, 0x3b);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(0x143, 20);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.labelMessage.Location = new Point(8, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(0x145, 0x2f);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.Text = "label1";
            this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Location = new Point(0xe5, 0x55);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(40, 0x17);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(0x113, 0x55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x3a, 0x17);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x159, 120);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.labelMessage);
            base.Controls.Add(this.textBoxPassword);
            base.Controls.Add(this.checkBoxRememberPassword);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "DiskAidPasswordDialog";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Here 2 means OK, and 1 from Cancel means no password was given.
            this.mainWin.dialogResponse = 2;
            this.mainWin.dialogRememberPassword = this.checkBoxRememberPassword.Checked;
            this.mainWin.backupPassword = this.textBoxPassword.Text;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The remember flag and backupPassword are left untouched, so any earlier values stay.
            this.mainWin.dialogResponse = 1;
            base.Close();
        }

    }
}
