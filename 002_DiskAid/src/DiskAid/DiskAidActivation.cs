/*
 * Shows a dialog where the user enters an email and a license key spread over ten text boxes, and
 * reports whether that pair validates. On opening, it reads the saved email and key from the
 * parent window's settings. If the parent's checkActivation accepts them, it switches the status
 * icon and label to registered. Every edit to the email or to any key box joins the ten boxes with
 * dashes and revalidates through the same parent method, so the status, error label and help
 * button follow the input live. Typing moves focus forward box by box, pasting a whole key into
 * the first box spreads it over all ten, and Register closes the dialog only after a successful
 * check.
 */
namespace DiskAid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DiskAidActivation : Form
    {
        private Container components = null;
        /// <summary>
        /// Owning window; it supplies the settings store and the checkActivation routine that every
        /// validation in this form goes through.
        /// </summary>
        public DiskAidWin daWin;
        private Label labelStatus;
        private PictureBox imgActivationStatusNo;
        private TextBox textEmail;
        private Label label1;
        private TextBox textKey1;
        private Label label2;
        private TextBox textKey2;
        private TextBox textKey3;
        private TextBox textKey4;
        private TextBox textKey5;
        private TextBox textKey6;
        private TextBox textKey7;
        private TextBox textKey8;
        private TextBox textKey9;
        private TextBox textKey10;
        private Button btnRegister;
        private Button btnCancel;
        private Label labelWrongLicenseOrKey;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Button btnHelp;
        private PictureBox imgActivationStatusYes;

        public DiskAidActivation(DiskAidWin parent)
        {
            // Any failure while building controls or reading settings disposes the half-built form
            // before the exception reaches the caller.
            try
            {
                this.daWin = parent;
                this.InitializeComponent();
                // The stored email is shown even when the key turns out to be missing or invalid.
                this.textEmail.Text = this.daWin.settings.getSetting("activationEmail").ToString();
                string myActivationKey = this.daWin.settings.getSetting("activationKey").ToString();
                
                // An empty stored key leaves the designer defaults in place: the "no" icon and the
                // "Not registred" status.
                if (myActivationKey.Equals(""))
                {
                    // No activation key to check
                    return;
                }

                if (!this.daWin.checkActivation(this.textEmail.Text, myActivationKey))
                {
                    // Invalid license
                    return;
                }

                this.imgActivationStatusNo.Visible = false;
                this.imgActivationStatusYes.Visible = true;
                this.labelStatus.Text = "Registred for : " + this.textEmail.Text;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources;

            resources = new ComponentResourceManager(typeof(DiskAidActivation));
            this.labelStatus = new Label();
            this.imgActivationStatusNo = new PictureBox();
            this.textEmail = new TextBox();
            this.label1 = new Label();
            this.textKey1 = new TextBox();
            this.label2 = new Label();
            this.textKey2 = new TextBox();
            this.textKey3 = new TextBox();
            this.textKey4 = new TextBox();
            this.textKey5 = new TextBox();
            this.textKey6 = new TextBox();
            this.textKey7 = new TextBox();
            this.textKey8 = new TextBox();
            this.textKey9 = new TextBox();
            this.textKey10 = new TextBox();
            this.btnRegister = new Button();
            this.btnCancel = new Button();
            this.labelWrongLicenseOrKey = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.btnHelp = new Button();
            this.imgActivationStatusYes = new PictureBox();
            ((ISupportInitialize)this.imgActivationStatusNo).BeginInit();
            ((ISupportInitialize)this.imgActivationStatusYes).BeginInit();
            this.SuspendLayout();
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Point point = new Point(13, 13);
            this.labelStatus.Location = point;
            Padding padding = new Padding(2, 0, 2, 0);
            this.labelStatus.Margin = padding;
            this.labelStatus.Name = "labelStatus";
            Size size = new Size(90, 15);
            this.labelStatus.Size = size;
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "Not registred";
            this.imgActivationStatusNo.Image = (Image)resources.GetObject("imgActivationStatusNo.Image");
            point = new Point(0x121, 12);
            this.imgActivationStatusNo.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.imgActivationStatusNo.Margin = padding;
            this.imgActivationStatusNo.Name = "imgActivationStatusNo";
            size = new Size(0x19, 0x19);
            this.imgActivationStatusNo.Size = size;
            this.imgActivationStatusNo.TabIndex = 1;
            this.imgActivationStatusNo.TabStop = false;
            point = new Point(80, 0x30);
            this.textEmail.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textEmail.Margin = padding;
            this.textEmail.Name = "textEmail";
            size = new Size(0xea, 0x14);
            this.textEmail.Size = size;
            this.textEmail.TabIndex = 1;
            this.textEmail.TextChanged += new EventHandler(this.textEMailChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            point = new Point(13, 0x33);
            this.label1.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label1.Margin = padding;
            this.label1.Name = "label1";
            size = new Size(0x2d, 13);
            this.label1.Size = size;
            this.label1.TabIndex = 3;
            this.label1.Text = "Email :";
            point = new Point(0x10, 0x67);
            this.textKey1.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey1.Margin = padding;
            this.textKey1.MaxLength = 0xff;
            this.textKey1.Name = "textKey1";
            size = new Size(0x2a, 20);
            this.textKey1.Size = size;
            this.textKey1.TabIndex = 2;
            this.textKey1.TextChanged += new EventHandler(this.textKey1Changed);
            this.textKey1.Click += new EventHandler(this.textKeyRemove);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            point = new Point(13, 0x4e);
            this.label2.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label2.Margin = padding;
            this.label2.Name = "label2";
            size = new Size(0x54, 13);
            this.label2.Size = size;
            this.label2.TabIndex = 5;
            this.label2.Text = "License Key :";
            point = new Point(80, 0x67);
            this.textKey2.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey2.Margin = padding;
            this.textKey2.MaxLength = 0xff;
            this.textKey2.Name = "textKey2";
            size = new Size(0x2a, 20);
            this.textKey2.Size = size;
            this.textKey2.TabIndex = 3;
            this.textKey2.TextChanged += new EventHandler(this.textKey2Changed);
            point = new Point(0x90, 0x67);
            this.textKey3.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey3.Margin = padding;
            this.textKey3.MaxLength = 0xff;
            this.textKey3.Name = "textKey3";
            size = new Size(0x2a, 20);
            this.textKey3.Size = size;
            this.textKey3.TabIndex = 4;
            this.textKey3.TextChanged += new EventHandler(this.textKey3Changed);
            point = new Point(0xd0, 0x67);
            this.textKey4.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey4.Margin = padding;
            this.textKey4.MaxLength = 0xff;
            this.textKey4.Name = "textKey4";
            size = new Size(0x2a, 20);
            this.textKey4.Size = size;
            this.textKey4.TabIndex = 5;
            this.textKey4.TextChanged += new EventHandler(this.textKey4Changed);
            point = new Point(0x110, 0x67);
            this.textKey5.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey5.Margin = padding;
            this.textKey5.MaxLength = 0xff;
            this.textKey5.Name = "textKey5";
            size = new Size(0x2a, 20);
            this.textKey5.Size = size;
            this.textKey5.TabIndex = 6;
            this.textKey5.TextChanged += new EventHandler(this.textKey5Changed);
            point = new Point(0x10, 0x81);
            this.textKey6.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey6.Margin = padding;
            this.textKey6.MaxLength = 0xff;
            this.textKey6.Name = "textKey6";
            size = new Size(0x2a, 20);
            this.textKey6.Size = size;
            this.textKey6.TabIndex = 7;
            this.textKey6.TextChanged += new EventHandler(this.textKey6Changed);
            point = new Point(80, 0x81);
            this.textKey7.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey7.Margin = padding;
            this.textKey7.MaxLength = 0xff;
            this.textKey7.Name = "textKey7";
            size = new Size(0x2a, 20);
            this.textKey7.Size = size;
            this.textKey7.TabIndex = 8;
            this.textKey7.TextChanged += new EventHandler(this.textKey7Changed);
            point = new Point(0x90, 0x81);
            this.textKey8.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey8.Margin = padding;
            this.textKey8.MaxLength = 0xff;
            this.textKey8.Name = "textKey8";
            size = new Size(0x2a, 20);
            this.textKey8.Size = size;
            this.textKey8.TabIndex = 9;
            this.textKey8.TextChanged += new EventHandler(this.textKey8Changed);
            point = new Point(0xd0, 0x81);
            this.textKey9.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey9.Margin = padding;
            this.textKey9.MaxLength = 0xff;
            this.textKey9.Name = "textKey9";
            size = new Size(0x2a, 20);
            this.textKey9.Size = size;
            this.textKey9.TabIndex = 10;
            this.textKey9.TextChanged += new EventHandler(this.textKey9Changed);
            point = new Point(0x110, 0x81);
            this.textKey10.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.textKey10.Margin = padding;
            this.textKey10.MaxLength = 0xff;
            this.textKey10.Name = "textKey10";
            size = new Size(0x2a, 20);
            this.textKey10.Size = size;
            this.textKey10.TabIndex = 11;
            this.textKey10.TextChanged += new EventHandler(this.textKey10Changed);
            point = new Point(0x10, 0x9b);
            this.btnRegister.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.btnRegister.Margin = padding;
            this.btnRegister.Name = "btnRegister";
            size = new Size(0x41, 0x17);
            this.btnRegister.Size = size;
            this.btnRegister.TabIndex = 12;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            point = new Point(0x56, 0x9b);
            this.btnCancel.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.btnCancel.Margin = padding;
            this.btnCancel.Name = "btnCancel";
            size = new Size(60, 0x17);
            this.btnCancel.Size = size;
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.labelWrongLicenseOrKey.AutoSize = true;
            point = new Point(0x9d, 160);
            this.labelWrongLicenseOrKey.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.labelWrongLicenseOrKey.Margin = padding;
            this.labelWrongLicenseOrKey.Name = "labelWrongLicenseOrKey";
            size = new Size(0x6c, 13);
            this.labelWrongLicenseOrKey.Size = size;
            this.labelWrongLicenseOrKey.TabIndex = 0x11;
            this.labelWrongLicenseOrKey.Text = "Wrong license or Key";
            this.labelWrongLicenseOrKey.Visible = false;
            this.label4.AutoSize = true;
            point = new Point(0x40, 0x69);
            this.label4.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label4.Margin = padding;
            this.label4.Name = "label4";
            size = new Size(10, 13);
            this.label4.Size = size;
            this.label4.TabIndex = 0x12;
            this.label4.Text = "-";
            this.label5.AutoSize = true;
            point = new Point(0x80, 0x69);
            this.label5.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label5.Margin = padding;
            this.label5.Name = "label5";
            size = new Size(10, 13);
            this.label5.Size = size;
            this.label5.TabIndex = 0x13;
            this.label5.Text = "-";
            this.label6.AutoSize = true;
            point = new Point(0xc0, 0x69);
            this.label6.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label6.Margin = padding;
            this.label6.Name = "label6";
            size = new Size(10, 13);
            this.label6.Size = size;
            this.label6.TabIndex = 20;
            this.label6.Text = "-";
            this.label7.AutoSize = true;
            point = new Point(0x100, 0x69);
            this.label7.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label7.Margin = padding;
            this.label7.Name = "label7";
            size = new Size(10, 13);
            this.label7.Size = size;
            this.label7.TabIndex = 0x15;
            this.label7.Text = "-";
            this.label8.AutoSize = true;
            point = new Point(0x40, 0x83);
            this.label8.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label8.Margin = padding;
            this.label8.Name = "label8";
            size = new Size(10, 13);
            this.label8.Size = size;
            this.label8.TabIndex = 0x16;
            this.label8.Text = "-";
            this.label9.AutoSize = true;
            point = new Point(0x80, 0x83);
            this.label9.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label9.Margin = padding;
            this.label9.Name = "label9";
            size = new Size(10, 13);
            this.label9.Size = size;
            this.label9.TabIndex = 0x17;
            this.label9.Text = "-";
            this.label10.AutoSize = true;
            point = new Point(0xc0, 0x83);
            this.label10.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label10.Margin = padding;
            this.label10.Name = "label10";
            size = new Size(10, 13);
            this.label10.Size = size;
            this.label10.TabIndex = 0x18;
            this.label10.Text = "-";
            this.label11.AutoSize = true;
            point = new Point(0x100, 0x83);
            this.label11.Location = point;
            padding = new Padding(2, 0, 2, 0);
            this.label11.Margin = padding;
            this.label11.Name = "label11";
            size = new Size(10, 13);
            this.label11.Size = size;
            this.label11.TabIndex = 0x19;
            this.label11.Text = "-";
            point = new Point(0x11b, 0x9b);
            this.btnHelp.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.btnHelp.Margin = padding;
            this.btnHelp.Name = "btnHelp";
            size = new Size(0x1f, 0x17);
            this.btnHelp.Size = size;
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.imgActivationStatusYes.Image = (Image)resources.GetObject("imgActivationStatusYes.Image");
            point = new Point(0x121, 12);
            this.imgActivationStatusYes.Location = point;
            padding = new Padding(2, 3, 2, 3);
            this.imgActivationStatusYes.Margin = padding;
            this.imgActivationStatusYes.Name = "imgActivationStatusYes";
            size = new Size(0x19, 0x19);
            this.imgActivationStatusYes.Size = size;
            this.imgActivationStatusYes.TabIndex = 0x1b;
            this.imgActivationStatusYes.TabStop = false;
            this.imgActivationStatusYes.Visible = false;
            SizeF ef = new SizeF(6f, 13f);
            base.AutoScaleDimensions = ef;
            base.AutoScaleMode = AutoScaleMode.Font;
            size = new Size(0x149, 0xba);
            base.ClientSize = size;
            base.Controls.Add(this.imgActivationStatusYes);
            base.Controls.Add(this.btnHelp);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.labelWrongLicenseOrKey);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnRegister);
            base.Controls.Add(this.textKey10);
            base.Controls.Add(this.textKey9);
            base.Controls.Add(this.textKey8);
            base.Controls.Add(this.textKey7);
            base.Controls.Add(this.textKey6);
            base.Controls.Add(this.textKey5);
            base.Controls.Add(this.textKey4);
            base.Controls.Add(this.textKey3);
            base.Controls.Add(this.textKey2);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textKey1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textEmail);
            base.Controls.Add(this.imgActivationStatusNo);
            base.Controls.Add(this.labelStatus);
            this.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            padding = new Padding(2, 3, 2, 3);
            base.Margin = padding;
            base.MaximizeBox = false;
            base.Name = "DiskAidActivation";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DiskAid Activation";
            ((ISupportInitialize)this.imgActivationStatusNo).EndInit();
            ((ISupportInitialize)this.imgActivationStatusYes).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Joins the ten boxes into one dash-separated key, so boxes ABCD, EFGH, … give
        /// "ABCD-EFGH-…"; empty boxes still contribute their dash. It asks the parent to validate
        /// that key against the email field, then shows either the registered state or the error
        /// label plus help button.
        /// </summary>
        private bool checkActivation()
        {
            string serialKeyNumber = this.textKey1.Text + "-" + this.textKey2.Text + "-" + this.textKey3.Text + "-" +
                                     this.textKey4.Text + "-" + this.textKey5.Text + "-" + this.textKey6.Text + "-" +
                                     this.textKey7.Text + "-" + this.textKey8.Text + "-" + this.textKey9.Text + "-" +
                                     this.textKey10.Text;

            if (this.daWin.checkActivation(this.textEmail.Text, serialKeyNumber))
            {
                this.imgActivationStatusNo.Visible = false;
                this.imgActivationStatusYes.Visible = true;
                this.labelWrongLicenseOrKey.Visible = false;
                this.btnHelp.Visible = false;
                // This status lowercases the email, whereas the constructor shows it as stored.
                this.labelStatus.Text = "Registred for : " + this.textEmail.Text.ToLower();
                return true;
            }
            else
            {
                this.imgActivationStatusNo.Visible = true;
                this.imgActivationStatusYes.Visible = false;
                this.labelWrongLicenseOrKey.Visible = true;
                this.btnHelp.Visible = true;
                this.labelStatus.Text = "Not registred";
                return false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the registration help page through the shell; the button is visible only after
            // a failed check.
            System.Diagnostics.Process.Start("http://www.vendor-support.example/support/registration_problems.php");
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Validation runs again on click; on failure the dialog stays open, with the error
            // state already shown by checkActivation.
            if (this.checkActivation())
            {
                MessageBox.Show("Congratulations, DiskAid as been successfully registred !", "DiskAid Activation",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        private void textKey1Changed(object sender, EventArgs e)
        {
            // Assigning Text inside its own TextChanged handler can raise the event again; a
            // second pass finds the text already upper-cased and trimmed.
            this.textKey1.Text = this.textKey1.Text.ToUpper().Trim();
            // Moves the caret back to the end after Text was replaced.
            this.textKey1.Select(this.textKey1.Text.Length, 0);

            string text = this.textKey1.Text;
            // A full pasted key exceeds 48 characters: ten four-character groups plus nine dashes
            // is 49. That splits into ten tokens; tokens past the tenth are ignored, and fewer
            // than ten leave the paste in the first box.
            if (text.Length > 48)
            {
                string[] strTokens = text.Split('-');
                if (strTokens.Length >= 10)
                {
                    // Writing each box raises its own handler, so every box is upper-cased and
                    // revalidated in turn.
                    this.textKey1.Text = strTokens[0];
                    this.textKey2.Text = strTokens[1];
                    this.textKey3.Text = strTokens[2];
                    this.textKey4.Text = strTokens[3];
                    this.textKey5.Text = strTokens[4];
                    this.textKey6.Text = strTokens[5];
                    this.textKey7.Text = strTokens[6];
                    this.textKey8.Text = strTokens[7];
                    this.textKey9.Text = strTokens[8];
                    this.textKey10.Text = strTokens[9];
                }
            }
            else if (text.Length > 3)
            {
                // Four or more characters in the first box move focus to the second.
                this.textKey2.Focus();
            }
            this.checkActivation();
        }

        private void textKey2Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey2, this.textKey3);
        }

        private void textKey3Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey3, this.textKey4);
        }

        private void textKey4Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey4, this.textKey5);
        }

        private void textKey5Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey5, this.textKey6);
        }

        private void textKey6Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey6, this.textKey7);
        }

        private void textKey7Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey7, this.textKey8);
        }

        private void textKey8Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey8, this.textKey9);
        }

        private void textKey9Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey9, this.textKey10);
        }

        private void textKey10Changed(object sender, EventArgs e)
        {
            this.textKeyChanged(this.textKey10, null);
        }

        /// <summary>
        /// Revalidates on every keystroke in the email box, so the status follows the current email
        /// and key pair.
        /// </summary>
        private void textEMailChanged(object sender, EventArgs e)
        {
            this.checkActivation();
        }

        /// <summary>
        /// Shared by boxes two to ten. It upper-cases without trimming, keeps the caret at the end,
        /// advances focus once the box holds four or more characters, then revalidates. Box ten
        /// passes null because it has no next box.
        /// </summary>
        private void textKeyChanged(TextBox curTextBox, TextBox nextTextBox)
        {
            curTextBox.Text = curTextBox.Text.ToUpper();
            curTextBox.Select(curTextBox.Text.Length, 0);
            if ((nextTextBox != null) && (curTextBox.Text.Length > 3))
            {
                nextTextBox.Focus();
            }
            this.checkActivation();
        }

        /// <summary>
        /// Wired only to the first box's Click: clicking it wipes all ten boxes, and each cleared
        /// box raises its TextChanged handler, so validation runs once per box.
        /// </summary>
        private void textKeyRemove(object sender, EventArgs e)
        {
            this.textKey1.Text = "";
            this.textKey2.Text = "";
            this.textKey3.Text = "";
            this.textKey4.Text = "";
            this.textKey5.Text = "";
            this.textKey6.Text = "";
            this.textKey7.Text = "";
            this.textKey8.Text = "";
            this.textKey9.Text = "";
            this.textKey10.Text = "";
        }
    }
}
