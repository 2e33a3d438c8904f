/*
 * Shows details for one entry of the device file system. It finds the entry's row in the shared
 * DeviceFileSystem table by id and fills in the name, path, kind, icon and formatted dates. It
 * then measures the entry's size on a background thread through the native detect_filesystem
 * calls, using the shared dg.iOS.idevice handle. The result returns to the UI thread through
 * setLabelSizeValueInvoked, which drops it if the window has closed meanwhile.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace DiskAid
{
    public class FileInfoWindow : System.Windows.Forms.Form
    {
        private DAHandler dg;
        /// <summary>
        /// Set in the constructor before the size thread starts, because that thread reads it.
        /// </summary>
        public string itemPath;
        private Label labelCreationTitle;
        private Label labelModificationTitle;
        private Label labelCreationValue;
        private Label labelModificationValue;
        private PictureBox pictureItemIcon;
        private Label labelKindTitle;
        private Label labelSizeTitle;
        private Label labelWhereTitle;
        private Label labelWhereValue;
        private Label labelSizeValue;
        private Label labelKindValue;
        private System.ComponentModel.Container components;

        public FileInfoWindow(double itemID)
        {
            bool initialized = false;

            try
            {
                InitializeComponent();

                dg = DAHandler.getInstance();

                System.Data.DataRow itemRow = null;

                // Select filters the table with the expression "id = <itemID>", and only the first
                // match is used.
                System.Data.DataRow[] daRows = dg.daData.Tables["DeviceFileSystem"].Select("id = " + itemID.ToString() + "");
                if (daRows.Length <= 0)
                {
                    // With no matching row, the window stays mostly blank but counts as built, so
                    // it is not disposed and no size thread starts.
                    initialized = true;

                    return;
                }

                itemRow = daRows[0];

                string itemName = itemRow["name"].ToString();

                string itemType = itemRow["type"].ToString();

                string itemExt = itemRow["ext"].ToString();

                // These unboxing casts need both date columns to hold doubles; anything else
                // throws, and the finally block disposes the window.
                double creationDate = (double)itemRow["creationdate"];

                double modificationDate = (double)itemRow["modificationdate"];

                this.Text = itemName;

                labelSizeValue.Text = "Calculating...";

                itemPath = itemRow["path"].ToString();
                labelWhereValue.Text = itemPath;

                // Only the creation date is tested, so a zero creation date shows Unknown for both
                // dates even when a modification date exists.
                if (creationDate == 0)
                {
                    labelCreationValue.Text = "Unknown";
                    labelModificationValue.Text = "Unknown";
                }
                else
                {
                    unsafe
                    {
                        sbyte* converted_data = detect_filesystem.get_formatted_time_from_epoch((long)creationDate, true, 0);

                        if (converted_data != null)
                        {
                            // The native string is copied into a managed string before lp_free
                            // releases its buffer, so these two lines must stay in this order.
                            labelCreationValue.Text = new string(converted_data);

                            detect_filesystem.lp_free(converted_data);
                        }
                        else
                        {
                            labelCreationValue.Text = "Unknown";
                        }


                        sbyte* converted_data2 = detect_filesystem.get_formatted_time_from_epoch((long)modificationDate, true, 0);

                        if (converted_data2 != null)
                        {
                            labelModificationValue.Text = new string(converted_data2);

                            detect_filesystem.lp_free(converted_data2);
                        }
                        else
                        {
                            labelModificationValue.Text = "Unknown";
                        }
                    }
                }

                if (itemType.Equals("file"))
                {
                    labelKindValue.Text = dg.filesTypes.GetFileType(itemExt);

                    try
                    {
                        // Any failure in getting or converting the shell icon for the extension
                        // falls back to the generic file image.
                        System.Drawing.Icon itemIcon = dg.filesTypes.GetIcon(itemExt, RegisteredFilesTypes.ShellIconSize.SmallIcon);

                        this.pictureItemIcon.Image = itemIcon.ToBitmap();
                    }
                    catch (System.Exception)
                    {
                        this.pictureItemIcon.Image = dg.daWin.imgIconFile48;
                    }
                }
                else if (itemType.Equals("symlink"))
                {
                    this.labelKindValue.Text = itemType.ToUpper();

                    this.pictureItemIcon.Image = dg.daWin.imgIconSymLink48;
                }
                else
                {
                    // Any other type is shown in capitals with the folder image; for example, a
                    // type of "directory" shows as DIRECTORY.
                    this.labelKindValue.Text = itemType.ToUpper();

                    this.pictureItemIcon.Image = dg.daWin.imgIconFolder48;
                }

                startThreadGetSize();

                initialized = true;
            }
            finally
            {
                // Unlike the early return above, an exception anywhere in the setup leaves
                // initialized false, so the window is disposed before the exception propagates.
                if (initialized == false)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileInfoWindow));
            this.pictureItemIcon = new System.Windows.Forms.PictureBox();
            this.labelKindTitle = new System.Windows.Forms.Label();
            this.labelSizeTitle = new System.Windows.Forms.Label();
            this.labelWhereTitle = new System.Windows.Forms.Label();
            this.labelWhereValue = new System.Windows.Forms.Label();
            this.labelSizeValue = new System.Windows.Forms.Label();
            this.labelKindValue = new System.Windows.Forms.Label();
            this.labelCreationTitle = new System.Windows.Forms.Label();
            this.labelModificationTitle = new System.Windows.Forms.Label();
            this.labelCreationValue = new System.Windows.Forms.Label();
            this.labelModificationValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureItemIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureItemIcon
            // 
            this.pictureItemIcon.Location = new System.Drawing.Point(13, 13);
            this.pictureItemIcon.Name = "pictureItemIcon";
            this.pictureItemIcon.Size = new System.Drawing.Size(48, 48);
            this.pictureItemIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureItemIcon.TabIndex = 0;
            this.pictureItemIcon.TabStop = false;
            // 
            // labelKindTitle
            // 
            this.labelKindTitle.AutoSize = true;
            this.labelKindTitle.ForeColor = System.Drawing.Color.White;
            this.labelKindTitle.Location = new System.Drawing.Point(78, 13);
            this.labelKindTitle.Name = "labelKindTitle";
            this.labelKindTitle.Size = new System.Drawing.Size(34, 13);
            this.labelKindTitle.TabIndex = 1;
            this.labelKindTitle.Text = "Kind :";
            // 
            // labelSizeTitle
            // 
            this.labelSizeTitle.AutoSize = true;
            this.labelSizeTitle.ForeColor = System.Drawing.Color.White;
            this.labelSizeTitle.Location = new System.Drawing.Point(78, 48);
            this.labelSizeTitle.Name = "labelSizeTitle";
            this.labelSizeTitle.Size = new System.Drawing.Size(33, 13);
            this.labelSizeTitle.TabIndex = 2;
            this.labelSizeTitle.Text = "Size :";
            // 
            // labelWhereTitle
            // 
            this.labelWhereTitle.AutoSize = true;
            this.labelWhereTitle.ForeColor = System.Drawing.Color.White;
            this.labelWhereTitle.Location = new System.Drawing.Point(12, 122);
            this.labelWhereTitle.Name = "labelWhereTitle";
            this.labelWhereTitle.Size = new System.Drawing.Size(45, 13);
            this.labelWhereTitle.TabIndex = 3;
            this.labelWhereTitle.Text = "Where :";
            // 
            // labelWhereValue
            // 
            this.labelWhereValue.ForeColor = System.Drawing.Color.White;
            this.labelWhereValue.Location = new System.Drawing.Point(70, 122);
            this.labelWhereValue.Name = "labelWhereValue";
            this.labelWhereValue.Size = new System.Drawing.Size(260, 35);
            this.labelWhereValue.TabIndex = 4;
            // 
            // labelSizeValue
            // 
            this.labelSizeValue.AutoSize = true;
            this.labelSizeValue.ForeColor = System.Drawing.Color.White;
            this.labelSizeValue.Location = new System.Drawing.Point(112, 48);
            this.labelSizeValue.Name = "labelSizeValue";
            this.labelSizeValue.Size = new System.Drawing.Size(0, 13);
            this.labelSizeValue.TabIndex = 5;
            // 
            // labelKindValue
            // 
            this.labelKindValue.AutoSize = true;
            this.labelKindValue.ForeColor = System.Drawing.Color.White;
            this.labelKindValue.Location = new System.Drawing.Point(118, 13);
            this.labelKindValue.Name = "labelKindValue";
            this.labelKindValue.Size = new System.Drawing.Size(0, 13);
            this.labelKindValue.TabIndex = 6;
            // 
            // labelCreationTitle
            // 
            this.labelCreationTitle.AutoSize = true;
            this.labelCreationTitle.ForeColor = System.Drawing.Color.White;
            this.labelCreationTitle.Location = new System.Drawing.Point(12, 81);
            this.labelCreationTitle.Name = "labelCreationTitle";
            this.labelCreationTitle.Size = new System.Drawing.Size(52, 13);
            this.labelCreationTitle.TabIndex = 7;
            this.labelCreationTitle.Text = "Creation :";
            // 
            // labelModificationTitle
            // 
            this.labelModificationTitle.AutoSize = true;
            this.labelModificationTitle.ForeColor = System.Drawing.Color.White;
            this.labelModificationTitle.Location = new System.Drawing.Point(10, 102);
            this.labelModificationTitle.Name = "labelModificationTitle";
            this.labelModificationTitle.Size = new System.Drawing.Size(70, 13);
            this.labelModificationTitle.TabIndex = 8;
            this.labelModificationTitle.Text = "Modification :";
            // 
            // labelCreationValue
            // 
            this.labelCreationValue.AutoSize = true;
            this.labelCreationValue.ForeColor = System.Drawing.Color.White;
            this.labelCreationValue.Location = new System.Drawing.Point(70, 81);
            this.labelCreationValue.Name = "labelCreationValue";
            this.labelCreationValue.Size = new System.Drawing.Size(0, 13);
            this.labelCreationValue.TabIndex = 9;
            // 
            // labelModificationValue
            // 
            this.labelModificationValue.AutoSize = true;
            this.labelModificationValue.ForeColor = System.Drawing.Color.White;
            this.labelModificationValue.Location = new System.Drawing.Point(86, 102);
            this.labelModificationValue.Name = "labelModificationValue";
            this.labelModificationValue.Size = new System.Drawing.Size(0, 13);
            this.labelModificationValue.TabIndex = 10;
            // 
            // FileInfoWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(342, 168);
            this.Controls.Add(this.labelModificationValue);
            this.Controls.Add(this.labelCreationValue);
            this.Controls.Add(this.labelModificationTitle);
            this.Controls.Add(this.labelCreationTitle);
            this.Controls.Add(this.labelKindValue);
            this.Controls.Add(this.labelSizeValue);
            this.Controls.Add(this.labelWhereValue);
            this.Controls.Add(this.labelWhereTitle);
            this.Controls.Add(this.labelSizeTitle);
            this.Controls.Add(this.labelKindTitle);
            this.Controls.Add(this.pictureItemIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FileInfoWindow";
            this.Opacity = 0.9D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureItemIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private void startThreadGetSize()
        {
            Thread getSizeThread = null;
            ThreadStart getSizeThreadsStart = null;

            getSizeThreadsStart = new ThreadStart(this.getSize);

            getSizeThread = new Thread(getSizeThreadsStart);
            // A background thread does not keep the process alive, so exiting never waits on a
            // slow device reply.
            getSizeThread.IsBackground = true;
            getSizeThread.Start();
        }

        unsafe private void getSize()
        {

            ulong itemSize = detect_filesystem.get_remote_file_size(dg.iOS.idevice, detect_filesystem.toCString(itemPath));
            ulong itemBytes = itemSize;

            // The label shows the native human-readable size followed by the exact count; for
            // example, a 2048-byte file ends in " (2048 bytes)".
            setLabelSizeValueInvoked(new string(detect_filesystem.get_real_disk_size((long)itemSize)) + " (" + itemBytes.ToString() + " bytes)");
        }

        delegate void setLabelSizeValueCallBack(string value);

        private void setLabelSizeValueInvoked(string value)
        {
            object[] args = null;
            setLabelSizeValueCallBack op = null;

            // The window may already be closed when the device answers; the result is then dropped.
            if (this.IsDisposed || this.Disposing)
                return;

            if (this.labelSizeValue.InvokeRequired)
            {
                op = new setLabelSizeValueCallBack(setLabelSizeValueValue);

                args = new object[1];
                args[0] = value;

                try
                {
                    // The window can close between the check above and this call, and Invoke then
                    // throws one of these two exceptions; both are swallowed so the thread ends
                    // quietly.
                    this.Invoke(op, args);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                setLabelSizeValueValue(value);
            }
        }

        private void setLabelSizeValueValue(string value)
        {
            this.labelSizeValue.Text = value;
        }
    }
}
