/*
 * Builds a configurable message dialog that shows either a plain message with an icon or a web
 * page, with up to four buttons and an optional check box, and reports the user's choice through
 * fields of the DiskAidWin passed in. The constructor first writes defaults into
 * mainWin.dialogResponse and mainWin.dialogDoNotShowAgain. A button click then overwrites the
 * response with its number, 1 to 4, and closes the form, while the check box copies its state into
 * mainWin on every change. In web mode a loading label covers the content area until the browser
 * raises DocumentCompleted.
 */
namespace DiskAid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class DiskAidDialog : Form
    {
        /// <summary>
        /// Receives the results; the caller reads dialogResponse and dialogDoNotShowAgain from it
        /// after the form closes.
        /// </summary>
        public DiskAidWin mainWin;
        private Button button1;
        private Button button2;
        private PictureBox pictureBox;
        private Label labelMessage;
        private CheckBox doNotShowAgain;
        private Button button3;
        private Button button4;
        private FlowLayoutPanel flowLayoutPanel1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer;
        private SplitContainer splitContainerStandardMessage;
        private WebBrowser webBrowser;
        private Label labelLoadingData;
        private System.ComponentModel.Container components;

        /// <summary>
        /// A null text parameter hides the matching button or check box, and a non-null urlLocal
        /// switches the content area from the plain message to the web page.
        /// </summary>
        public DiskAidDialog(DiskAidWin win, int width, int height, string urlLocal, string urlRemote, string title, string message, string button1Text, string button2Text, string button3Text, string button4Text, string doNotShowAgainText, [MarshalAs(UnmanagedType.U1)] bool doNotShowAgainIsChecked, int defaultDialogResponse, Bitmap iconImage)
        {
            // Anything thrown while building, such as a malformed URL string, disposes the partly
            // built form and is rethrown to the caller.
            try {
                this.InitializeComponent();
                this.mainWin = win;
                // Because these defaults are stored up front, closing the window without clicking
                // a button reports defaultDialogResponse and the initial check box state.
                this.mainWin.dialogResponse = defaultDialogResponse;
                this.mainWin.dialogDoNotShowAgain = doNotShowAgainIsChecked;
                base.Width = width;
                base.Height = height;
                this.Text = title;
                if (urlLocal == null)
                {
                    this.labelMessage.Text = message;
                    // A null icon keeps the image loaded from the form's resources.
                    if (iconImage != null)
                    {
                        this.pictureBox.Image = iconImage;
                    }
                    this.splitContainerStandardMessage.Visible = true;
                    this.webBrowser.Visible = false;
                    this.labelLoadingData.Visible = false;
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.splitContainerStandardMessage.Visible = false;
                    this.labelLoadingData.Visible = true;
                    this.webBrowser.Visible = false;
                    // The handler is attached before Url is set so that the completion of this
                    // navigation reaches it.
                    this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
                    Uri url = null;
                    // The remote address is used only when it is given and Module1.ald() returns
                    // true; otherwise the local one is loaded.
                    if ((urlRemote != null) && Module1.ald())
                    {
                        url = new Uri(urlRemote);
                    }
                    else
                    {
                        url = new Uri(urlLocal);
                    }
                    this.webBrowser.Url = url;
                }
                // One Graphics object from button1 measures every caption below.
                Graphics dialog = this.button1.CreateGraphics();
                if (button1Text != null)
                {
                    this.button1.Visible = true;
                    this.button1.Text = button1Text;
                    SizeF textSize = dialog.MeasureString(this.button1.Text, this.button1.Font);
                    // Width is the measured caption plus 25 pixels of padding; a caption measuring
                    // 60.4 gives (int)85.4 = 85.
                    this.button1.Width = (int) (textSize.Width + 25.0);
                }
                else
                {
                    this.button1.Visible = false;
                }
                if (button2Text != null)
                {
                    this.button2.Visible = true;
                    this.button2.Text = button2Text;
                    SizeF capSize = dialog.MeasureString(this.button2.Text, this.button2.Font);
                    this.button2.Width = (int) (capSize.Width + 25.0);
                }
                else
                {
                    this.button2.Visible = false;
                }
                if (button3Text != null)
                {
                    this.button3.Visible = true;
                    this.button3.Text = button3Text;
                    SizeF size = dialog.MeasureString(this.button3.Text, this.button3.Font);
                    this.button3.Width = (int) (size.Width + 25.0);
                }
                else
                {
                    this.button3.Visible = false;
                }
                if (button4Text != null)
                {
                    this.button4.Visible = true;
                    this.button4.Text = button4Text;
                    SizeF sizef2 = dialog.MeasureString(this.button4.Text, this.button4.Font);
                    this.button4.Width = (int) (sizef2.Width + 25.0);
                }
                else
                {
                    this.button4.Visible = false;
                }
                if (doNotShowAgainText != null)
                {
                    this.doNotShowAgain.Text = doNotShowAgainText;
                    this.doNotShowAgain.Checked = doNotShowAgainIsChecked;
                    SizeF sizef3 = dialog.MeasureString(this.doNotShowAgain.Text, this.doNotShowAgain.Font);
                    this.doNotShowAgain.Width = (int) (sizef3.Width + 30.0);
                    // The panel is 20 pixels wider than the check box; a caption measuring 150
                    // gives a check box 180 wide and a splitter at 200.
                    this.splitContainer1.SplitterDistance = (int) (sizef3.Width + 50.0);
                    this.doNotShowAgain.Visible = true;
                    this.splitContainer1.Panel1Collapsed = false;
                }
                else
                {
                    this.doNotShowAgain.Visible = false;
                    // Collapsing the left panel gives the button row the full width.
                    this.splitContainer1.Panel1Collapsed = true;
                }
                // Repaints the button row after the widths above changed.
                this.flowLayoutPanel1.Refresh();
            }
            catch(Exception) {
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.mainWin.dialogResponse = 1;
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.mainWin.dialogResponse = 2;
            base.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.mainWin.dialogResponse = 3;
            base.Close();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.mainWin.dialogResponse = 4;
            base.Close();
        }

        /// <summary>
        /// This also fires when the constructor sets Checked and the value changes, which writes
        /// the same value the constructor already stored.
        /// </summary>
        private void doNotShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            this.mainWin.dialogDoNotShowAgain = this.doNotShowAgain.Checked;
        }

        /// <summary>
        /// The form has an outer horizontal split. Its top panel stacks three fill-docked views,
        /// the loading label, the browser and the icon-and-message split, and the constructor picks
        /// one by visibility. Its fixed-height bottom panel holds the check box on the left and the
        /// button row on the right. The row flows right to left and adds button4 first, so the
        /// buttons read 1 to 4 left to right against the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskAidDialog));
            this.button1 = new Button();
            this.button2 = new Button();
            this.pictureBox = new PictureBox();
            this.labelMessage = new Label();
            this.doNotShowAgain = new CheckBox();
            this.button3 = new Button();
            this.button4 = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer = new SplitContainer();
            this.labelLoadingData = new Label();
            this.webBrowser = new WebBrowser();
            this.splitContainerStandardMessage = new SplitContainer();
            ((ISupportInitialize) this.pictureBox).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.splitContainerStandardMessage.Panel1.SuspendLayout();
            this.splitContainerStandardMessage.Panel2.SuspendLayout();
            this.splitContainerStandardMessage.SuspendLayout();
            base.SuspendLayout();
            this.button1.Location = new Point(-60, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = "button 1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(0x2e, 5);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 0x17);
            this.button2.TabIndex = 1;
            this.button2.Text = "button 2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.pictureBox.BackColor = Color.Transparent;
            this.pictureBox.Image = (Image) resources.GetObject("pictureBox.Image");
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(0x34, 0x34);
            this.pictureBox.TabIndex = 2;
            this.pictureBox.TabStop = false;
            this.labelMessage.Dock = DockStyle.Fill;
            this.labelMessage.Location = new Point(0, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Padding = new Padding(0, 15, 20, 20);
            this.labelMessage.Size = new Size(0x1eb, 0x113);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "label1";
            this.doNotShowAgain.Location = new Point(11, 6);
            this.doNotShowAgain.Name = "doNotShowAgain";
            this.doNotShowAgain.Size = new Size(0xb7, 0x17);
            this.doNotShowAgain.TabIndex = 4;
            this.doNotShowAgain.Text = "Do not show this message again";
            this.doNotShowAgain.UseVisualStyleBackColor = true;
            this.doNotShowAgain.CheckedChanged += new EventHandler(this.doNotShowAgain_CheckedChanged);
            this.button3.Location = new Point(0x98, 5);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 0x17);
            this.button3.TabIndex = 5;
            this.button3.Text = "button 3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Location = new Point(0x102, 5);
            this.button4.Name = "button4";
            this.button4.Size = new Size(100, 0x17);
            this.button4.TabIndex = 6;
            this.button4.Text = "button 4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.flowLayoutPanel1.Controls.Add(this.button4);
            this.flowLayoutPanel1.Controls.Add(this.button3);
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.button1);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(5, 2, 0, 3);
            this.flowLayoutPanel1.RightToLeft = RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new Size(0x16e, 0x26);
            this.flowLayoutPanel1.TabIndex = 8;
            this.flowLayoutPanel1.WrapContents = false;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.doNotShowAgain);
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Size = new Size(0x234, 0x26);
            this.splitContainer1.SplitterDistance = 0xc5;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 9;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.labelLoadingData);
            this.splitContainer.Panel1.Controls.Add(this.webBrowser);
            this.splitContainer.Panel1.Controls.Add(this.splitContainerStandardMessage);
            this.splitContainer.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer.Size = new Size(0x234, 0x13a);
            this.splitContainer.SplitterDistance = 0x113;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 10;
            this.labelLoadingData.BackColor = Color.Black;
            this.labelLoadingData.Dock = DockStyle.Fill;
            this.labelLoadingData.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelLoadingData.ForeColor = Color.White;
            this.labelLoadingData.Location = new Point(0, 0);
            this.labelLoadingData.Name = "labelLoadingData";
            this.labelLoadingData.Size = new Size(0x234, 0x113);
            this.labelLoadingData.TabIndex = 7;
            this.labelLoadingData.Text = "Loading...";
            this.labelLoadingData.TextAlign = ContentAlignment.MiddleCenter;
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new Point(0, 0);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new Size(0x234, 0x113);
            this.webBrowser.TabIndex = 6;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            this.splitContainerStandardMessage.BackColor = Color.White;
            this.splitContainerStandardMessage.Dock = DockStyle.Fill;
            this.splitContainerStandardMessage.FixedPanel = FixedPanel.Panel1;
            this.splitContainerStandardMessage.IsSplitterFixed = true;
            this.splitContainerStandardMessage.Location = new Point(0, 0);
            this.splitContainerStandardMessage.Name = "splitContainerStandardMessage";
            this.splitContainerStandardMessage.Panel1.Controls.Add(this.pictureBox);
            this.splitContainerStandardMessage.Panel2.Controls.Add(this.labelMessage);
            this.splitContainerStandardMessage.Size = new Size(0x234, 0x113);
            this.splitContainerStandardMessage.SplitterDistance = 0x48;
            this.splitContainerStandardMessage.SplitterWidth = 1;
            this.splitContainerStandardMessage.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x234, 0x13a);
            base.Controls.Add(this.splitContainer);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DiskAidDialog";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DiskAidDialog";
            ((ISupportInitialize) this.pictureBox).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.splitContainerStandardMessage.Panel1.ResumeLayout(false);
            this.splitContainerStandardMessage.Panel2.ResumeLayout(false);
            this.splitContainerStandardMessage.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Swaps the loading label for the loaded page and restores the normal cursor.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.webBrowser.Visible = true;
            this.labelLoadingData.Visible = false;
            this.Cursor = Cursors.Default;
        }
    }
}
