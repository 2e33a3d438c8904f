/*
 * Shows a small, semi-transparent info window for one row of the parent's "DeviceFileSystem"
 * table, chosen by id. The constructor fills the name, path, dates, kind and icon on the calling
 * thread. It then starts a background thread that works out the size and passes the text back to
 * the label through Invoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace DiskAid {
	public class DiskAidInfo : Form {
		private Label labelCreationTitle;
		private Label labelModificationTitle;
		private Label labelCreationValue;
		private Label labelModificationValue;
		private Label labelKindTitle;
		private Label labelSizeTitle;
		private Label labelWhereTitle;
		private Label labelWhereValue;
		private Label labelSizeValue;
		private Label labelKindValue;
		public DiskAidWin daWin;
		
		public string itemPath;
		private PictureBox pictureItemIcon;
		private System.ComponentModel.Container components;
		
		#region Dispose
		/// <summary>
		/// When disposing is true, the designer container is released first, and the finally block
		/// still runs the base dispose if that step throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				try { DisposeComponents(); } finally { base.Dispose(true); }
			}else base.Dispose(false);
		}
		
		private void DisposeComponents(){
			if(components != null) {
				IDisposable disposable = components;
				if (disposable != null) {
					disposable.Dispose();
				}
			}
		}
		#endregion

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = null;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskAidInfo));
			pictureItemIcon = new System.Windows.Forms.PictureBox();
			labelKindTitle = new System.Windows.Forms.Label();
			labelSizeTitle = new System.Windows.Forms.Label();
			labelWhereTitle = new System.Windows.Forms.Label();
			labelWhereValue = new System.Windows.Forms.Label();
			labelSizeValue = new System.Windows.Forms.Label();
			labelKindValue = new System.Windows.Forms.Label();
			labelCreationTitle = new System.Windows.Forms.Label();
			labelModificationTitle = new System.Windows.Forms.Label();
			labelCreationValue = new System.Windows.Forms.Label();
			labelModificationValue = new System.Windows.Forms.Label();

			((System.ComponentModel.ISupportInitialize)(pictureItemIcon)).BeginInit();
			SuspendLayout();
			// 
			// pictureItemIcon
			// 
			pictureItemIcon.Location = new System.Drawing.Point(13, 13);
			pictureItemIcon.Name = "pictureItemIcon";
			pictureItemIcon.Size = new System.Drawing.Size(48, 48);
			pictureItemIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureItemIcon.TabIndex = 0;
			pictureItemIcon.TabStop = false;
			// 
			// labelKindTitle
			// 
			labelKindTitle.AutoSize = true;
			labelKindTitle.ForeColor = System.Drawing.Color.White;
			labelKindTitle.Location = new System.Drawing.Point(78, 13);
			labelKindTitle.Name = "labelKindTitle";
			labelKindTitle.Size = new System.Drawing.Size(34, 13);
			labelKindTitle.TabIndex = 1;
			labelKindTitle.Text = "Kind :";
			// 
			// labelSizeTitle
			// 
			labelSizeTitle.AutoSize = true;
			labelSizeTitle.ForeColor = System.Drawing.Color.White;
			labelSizeTitle.Location = new System.Drawing.Point(78, 48);
			labelSizeTitle.Name = "labelSizeTitle";
			labelSizeTitle.Size = new System.Drawing.Size(33, 13);
			labelSizeTitle.TabIndex = 2;
			labelSizeTitle.Text = "Size :";
			// 
			// labelWhereTitle
			// 
			labelWhereTitle.AutoSize = true;
			labelWhereTitle.ForeColor = System.Drawing.Color.White;
			labelWhereTitle.Location = new System.Drawing.Point(12, 122);
			labelWhereTitle.Name = "labelWhereTitle";
			labelWhereTitle.Size = new System.Drawing.Size(45, 13);
			labelWhereTitle.TabIndex = 3;
			labelWhereTitle.Text = "Where :";
			// 
			// labelWhereValue
			// 
			labelWhereValue.ForeColor = System.Drawing.Color.White;
			labelWhereValue.Location = new System.Drawing.Point(70, 122);
			labelWhereValue.Name = "labelWhereValue";
			labelWhereValue.Size = new System.Drawing.Size(260, 35);
			labelWhereValue.TabIndex = 4;
			// 
			// labelSizeValue
			// 
			labelSizeValue.AutoSize = true;
			labelSizeValue.ForeColor = System.Drawing.Color.White;
			labelSizeValue.Location = new System.Drawing.Point(112, 48);
			labelSizeValue.Name = "labelSizeValue";
			labelSizeValue.Size = new System.Drawing.Size(0, 13);
			labelSizeValue.TabIndex = 5;
			// 
			// labelKindValue
			// 
			labelKindValue.AutoSize = true;
			labelKindValue.ForeColor = System.Drawing.Color.White;
			labelKindValue.Location = new System.Drawing.Point(118, 13);
			labelKindValue.Name = "labelKindValue";
			labelKindValue.Size = new System.Drawing.Size(0, 13);
			labelKindValue.TabIndex = 6;
			// 
			// labelCreationTitle
			// 
			labelCreationTitle.AutoSize = true;
			labelCreationTitle.ForeColor = System.Drawing.Color.White;
			labelCreationTitle.Location = new System.Drawing.Point(12, 81);
			labelCreationTitle.Name = "labelCreationTitle";
			labelCreationTitle.Size = new System.Drawing.Size(52, 13);
			labelCreationTitle.TabIndex = 7;
			labelCreationTitle.Text = "Creation :";
			// 
			// labelModificationTitle
			// 
			labelModificationTitle.AutoSize = true;
			labelModificationTitle.ForeColor = System.Drawing.Color.White;
			labelModificationTitle.Location = new System.Drawing.Point(10, 102);
			labelModificationTitle.Name = "labelModificationTitle";
			labelModificationTitle.Size = new System.Drawing.Size(70, 13);
			labelModificationTitle.TabIndex = 8;
			labelModificationTitle.Text = "Modification :";
			// 
			// labelCreationValue
			// 
			labelCreationValue.AutoSize = true;
			labelCreationValue.ForeColor = System.Drawing.Color.White;
			labelCreationValue.Location = new System.Drawing.Point(70, 81);
			labelCreationValue.Name = "labelCreationValue";
			labelCreationValue.Size = new System.Drawing.Size(0, 13);
			labelCreationValue.TabIndex = 9;
			// 
			// labelModificationValue
			// 
			labelModificationValue.AutoSize = true;
			labelModificationValue.ForeColor = System.Drawing.Color.White;
			labelModificationValue.Location = new System.Drawing.Point(86, 102);
			labelModificationValue.Name = "labelModificationValue";
			labelModificationValue.Size = new System.Drawing.Size(0, 13);
			labelModificationValue.TabIndex = 10;
			
			// 
			// DiskAidInfo
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Black;
			ClientSize = new System.Drawing.Size(342, 168);
			Controls.Add(labelModificationValue);
			Controls.Add(labelCreationValue);
			Controls.Add(labelModificationTitle);
			Controls.Add(labelCreationTitle);
			Controls.Add(labelKindValue);
			Controls.Add(labelSizeValue);
			Controls.Add(labelWhereValue);
			Controls.Add(labelWhereTitle);
			Controls.Add(labelSizeTitle);
			Controls.Add(labelKindTitle);
			Controls.Add(pictureItemIcon);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "DiskAidInfo";
			Opacity = 0.9;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(pictureItemIcon)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		
		public unsafe DiskAidInfo(DiskAidWin parent, double itemID) {
			DataRow dropdown = null;
			sbyte* c;
			sbyte* r;
			DataRow[] array = null;
			
			string name = null;
			string type = null;
			string ext = null;
			double creationDate;
			double modificationDate;
			
			bool disposeReady = false;
			try {
				daWin = parent;
				InitializeComponent();
				
				double item = itemID;
				// For itemID 5 the filter reads "id = 5". Only the first matching row is used.
				array = daWin.daData.Tables["DeviceFileSystem"].Select("id = " + item + "");

				// With no match, disposeReady is set so the finally block leaves the form alive,
				// showing only its titles.
				if (array.Length <= 0) {
					disposeReady = true;
					return;
				}
				
				dropdown = array[0];
				name = dropdown["name"].ToString();
				type = dropdown["type"].ToString();
				ext = dropdown["ext"].ToString();
				creationDate = (double)dropdown["creationdate"];
				modificationDate = (double)dropdown["modificationdate"];
				
				Text = name;
				labelSizeValue.Text = "Calculating...";
				
				itemPath = dropdown["path"].ToString();
				labelWhereValue.Text = itemPath;
				
				// A creation date of 0 marks both dates "Unknown" without calling Module1.apr.
				if (creationDate == 0) {
					labelCreationValue.Text = "Unknown";
					labelModificationValue.Text = "Unknown";
				} else {
					c = Module1.apr(((long)creationDate), true, 0);
					// A null from Module1.apr shows "Unknown". Otherwise Module1.aln produces the
					// text and the buffer is released with Module1.free.
					if(c != null){ 
						labelCreationValue.Text = Module1.aln(c);
						Module1.free((void*)c);
					}else
						labelCreationValue.Text = "Unknown";
					
					r = Module1.apr(((long)modificationDate), true, 0);
					if(r != null){ 
						labelModificationValue.Text = Module1.aln(r);
						Module1.free((void*)r);
					}else
						labelModificationValue.Text = "Unknown";
				}
				
				// Only "file" rows look up kind and icon by extension. For example, "folder" shows
				// as "FOLDER" with the folder icon.
				if (type.Equals("file")){
					labelKindValue.Text = daWin.filesTypes.GetFileType(ext);
					pictureItemIcon.Image = daWin.filesTypes.GetIcon(ext, true).ToBitmap();
				}else if (type.Equals("symlink")){
					labelKindValue.Text = type.ToUpper();
					pictureItemIcon.Image = daWin.imgIconSymLink48;
				}else{
					labelKindValue.Text = type.ToUpper();
					pictureItemIcon.Image = daWin.imgIconFolder48;
				}
				
				// Started last, so the label already reads "Calculating..." when the thread
				// begins.
				startThreadGetSize();
				
				disposeReady = true;
			}finally{
				// If any step above throws, disposeReady stays false and the form is disposed
				// before the exception leaves.
				if(!disposeReady) base.Dispose(true);
			}
		}
		
		private void startThreadGetSize() {
			Thread list = null;
			ThreadStart start = null;
			
			list = null;
			start = new ThreadStart(getSize);
			
			list = new Thread(start);
			// A background thread does not keep the process running after the windows close.
			list.IsBackground = true;
			list.Start();
		}
		private unsafe void getSize() {
			ulong num = Module1.aoe(daWin.mdW, Module1.alp(itemPath));
			ulong num2 = num;
			// Runs on the worker thread. The text ends with the raw count, such as " (1024
			// bytes)".
			setLabelSizeValueInvoked(Module1.aln(Module1.apq(num)) + " (" + num2 + " bytes)");
		}
		private delegate void setLabelSizeValueCallBack(string value);
		private void setLabelSizeValueInvoked(string value) {
			object[] array;
			setLabelSizeValueCallBack callback = null;

			array = null;
			// Once the window is closed, the result is dropped.
			if (IsDisposed) return;
			if (labelSizeValue.InvokeRequired) {
				callback = setLabelSizeValueValue;
				array = new object[1];
				array[0] = value;
				try {
					Invoke(callback, array);
				} catch (InvalidOperationException) {
					// The window was closed before the size was ready; nothing left to update.
				}
			}else{ 
				setLabelSizeValueValue(value);
			}
		}
		private void setLabelSizeValueValue(string value) {
			labelSizeValue.Text = value;
		}
	}
}
