/*
 * Shows the copy log in a read-only grid and uses the selected tab index as the status filter. Tab
 * 0 (All) shows every row, and tabs 1 to 3 show rows whose status is 1, 2 or 3. loadItems copies
 * the filtered rows of the shared CopyLogMediaItems table into a new table and binds the grid to
 * it. The binding-complete handler then fills the two icon columns from the hidden status and
 * media kind columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DiskAid {
	public class CopyMediaLogsWindow : System.Windows.Forms.Form {
		/// <summary>
		/// Singleton handler that supplies the data set, the main window and the media exporter
		/// used below.
		/// </summary>
		private DiskAid.DAHandler dg;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabCopied;
		private System.Windows.Forms.TabPage tabDuplicates;
		public System.Windows.Forms.DataGridView dataGridViewLogMediaItems;
		private System.Windows.Forms.TabPage tabErrors;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.DataGridViewImageColumn ipoditemMediaKindImgCol;
		private System.Windows.Forms.DataGridViewImageColumn ipoditemStatusImgCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemIDCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemStatusCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemPlayOrderCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemMediaKindCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemNameCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemArtistCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemAlbumCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemStatusTextCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipoditemStatusDescriptionCol;
		private System.Windows.Forms.TabPage tabAll;
		private System.ComponentModel.IContainer components;
		
		public CopyMediaLogsWindow() {
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The binding handler is attached before the first loadItems so the initial rows get
			// their icons too; loadItems(0) matches the All tab at index 0.
			dg = DAHandler.getInstance();
			this.dataGridViewLogMediaItems.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridViewLogMediaItems_BindingComplete);
			this.Closed += new System.EventHandler(win_Closed);
			
			this.loadItems(0);
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) { 
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The order in which tabs are added sets the indexes loadItems filters on (All 0, Copied
		/// 1, Duplicates 2, Errors 3). Each DataPropertyName must match a column of
		/// CopyLogMediaItems.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyMediaLogsWindow));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabCopied = new System.Windows.Forms.TabPage();
			this.tabDuplicates = new System.Windows.Forms.TabPage();
			this.tabErrors = new System.Windows.Forms.TabPage();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.dataGridViewLogMediaItems = new System.Windows.Forms.DataGridView();
			this.ipoditemMediaKindImgCol = new System.Windows.Forms.DataGridViewImageColumn();
			this.ipoditemStatusImgCol = new System.Windows.Forms.DataGridViewImageColumn();
			this.ipoditemIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemStatusCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemPlayOrderCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemMediaKindCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemArtistCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemAlbumCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemStatusTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipoditemStatusDescriptionCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.tabAll = new System.Windows.Forms.TabPage();
			this.tabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogMediaItems)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabAll);
			this.tabControl.Controls.Add(this.tabCopied);
			this.tabControl.Controls.Add(this.tabDuplicates);
			this.tabControl.Controls.Add(this.tabErrors);
			this.tabControl.ImageList = this.imageList;
			this.tabControl.Location = new System.Drawing.Point(12, 11);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(380, 26);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabCopied
			// 
			this.tabCopied.ImageIndex = 0;
			this.tabCopied.Location = new System.Drawing.Point(4, 23);
			this.tabCopied.Name = "tabCopied";
			this.tabCopied.Padding = new System.Windows.Forms.Padding(3);
			this.tabCopied.Size = new System.Drawing.Size(372, 0);
			this.tabCopied.TabIndex = 0;
			this.tabCopied.Text = "Copied";
			this.tabCopied.UseVisualStyleBackColor = true;
			// 
			// tabDuplicates
			// 
			this.tabDuplicates.ImageIndex = 1;
			this.tabDuplicates.Location = new System.Drawing.Point(4, 23);
			this.tabDuplicates.Name = "tabDuplicates";
			this.tabDuplicates.Padding = new System.Windows.Forms.Padding(3);
			this.tabDuplicates.Size = new System.Drawing.Size(372, 0);
			this.tabDuplicates.TabIndex = 1;
			this.tabDuplicates.Text = "Duplicates";
			this.tabDuplicates.UseVisualStyleBackColor = true;
			// 
			// tabErrors
			// 
			this.tabErrors.ImageIndex = 2;
			this.tabErrors.Location = new System.Drawing.Point(4, 23);
			this.tabErrors.Name = "tabErrors";
			this.tabErrors.Padding = new System.Windows.Forms.Padding(3);
			this.tabErrors.Size = new System.Drawing.Size(372, 0);
			this.tabErrors.TabIndex = 2;
			this.tabErrors.Text = "Errors";
			this.tabErrors.UseVisualStyleBackColor = true;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "statusOK.png");
			this.imageList.Images.SetKeyName(1, "statusDuplicate.png");
			this.imageList.Images.SetKeyName(2, "statusError.png");
			// 
			// dataGridViewLogMediaItems
			// 
			this.dataGridViewLogMediaItems.AllowUserToAddRows = false;
			this.dataGridViewLogMediaItems.AllowUserToDeleteRows = false;
			this.dataGridViewLogMediaItems.AllowUserToOrderColumns = true;
			this.dataGridViewLogMediaItems.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			this.dataGridViewLogMediaItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewLogMediaItems.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewLogMediaItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridViewLogMediaItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridViewLogMediaItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridViewLogMediaItems.ColumnHeadersHeight = 21;
			this.dataGridViewLogMediaItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewLogMediaItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ipoditemIDCol,
            this.ipoditemStatusCol,
            this.ipoditemStatusImgCol,
            this.ipoditemPlayOrderCol,
            this.ipoditemMediaKindCol,
            this.ipoditemMediaKindImgCol,
            this.ipoditemNameCol,
            this.ipoditemArtistCol,
            this.ipoditemAlbumCol,
            this.ipoditemStatusTextCol,
            this.ipoditemStatusDescriptionCol});
			this.dataGridViewLogMediaItems.Location = new System.Drawing.Point(12, 32);
			this.dataGridViewLogMediaItems.Name = "dataGridViewLogMediaItems";
			this.dataGridViewLogMediaItems.ReadOnly = true;
			this.dataGridViewLogMediaItems.RowHeadersVisible = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
			this.dataGridViewLogMediaItems.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewLogMediaItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridViewLogMediaItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewLogMediaItems.Size = new System.Drawing.Size(620, 304);
			this.dataGridViewLogMediaItems.TabIndex = 3;
			// 
			// ipoditemMediaKindImgCol
			// 
			this.ipoditemMediaKindImgCol.HeaderText = "";
			this.ipoditemMediaKindImgCol.MinimumWidth = 30;
			this.ipoditemMediaKindImgCol.Name = "ipoditemMediaKindImgCol";
			this.ipoditemMediaKindImgCol.ReadOnly = true;
			this.ipoditemMediaKindImgCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ipoditemMediaKindImgCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ipoditemMediaKindImgCol.Width = 30;
			// 
			// ipoditemStatusImgCol
			// 
			this.ipoditemStatusImgCol.HeaderText = "";
			this.ipoditemStatusImgCol.MinimumWidth = 30;
			this.ipoditemStatusImgCol.Name = "ipoditemStatusImgCol";
			this.ipoditemStatusImgCol.ReadOnly = true;
			this.ipoditemStatusImgCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ipoditemStatusImgCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ipoditemStatusImgCol.Width = 30;
			// 
			// ipoditemIDCol
			// 
			this.ipoditemIDCol.DataPropertyName = "id";
			this.ipoditemIDCol.HeaderText = "ID";
			this.ipoditemIDCol.MinimumWidth = 25;
			this.ipoditemIDCol.Name = "ipoditemIDCol";
			this.ipoditemIDCol.ReadOnly = true;
			this.ipoditemIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ipoditemIDCol.Visible = false;
			// 
			// ipoditemStatusCol
			// 
			this.ipoditemStatusCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ipoditemStatusCol.DataPropertyName = "status";
			this.ipoditemStatusCol.FillWeight = 89.82036F;
			this.ipoditemStatusCol.HeaderText = "";
			this.ipoditemStatusCol.MinimumWidth = 25;
			this.ipoditemStatusCol.Name = "ipoditemStatusCol";
			this.ipoditemStatusCol.ReadOnly = true;
			this.ipoditemStatusCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ipoditemStatusCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ipoditemStatusCol.Visible = false;
			// 
			// ipoditemPlayOrderCol
			// 
			this.ipoditemPlayOrderCol.DataPropertyName = "playOrder";
			this.ipoditemPlayOrderCol.HeaderText = "";
			this.ipoditemPlayOrderCol.MinimumWidth = 30;
			this.ipoditemPlayOrderCol.Name = "ipoditemPlayOrderCol";
			this.ipoditemPlayOrderCol.ReadOnly = true;
			this.ipoditemPlayOrderCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ipoditemPlayOrderCol.Visible = false;
			this.ipoditemPlayOrderCol.Width = 30;
			// 
			// ipoditemMediaKindCol
			// 
			this.ipoditemMediaKindCol.DataPropertyName = "mediaKind";
			this.ipoditemMediaKindCol.HeaderText = "";
			this.ipoditemMediaKindCol.Name = "ipoditemMediaKindCol";
			this.ipoditemMediaKindCol.ReadOnly = true;
			this.ipoditemMediaKindCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ipoditemMediaKindCol.Visible = false;
			// 
			// ipoditemNameCol
			// 
			this.ipoditemNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ipoditemNameCol.DataPropertyName = "name";
			this.ipoditemNameCol.FillWeight = 82.89983F;
			this.ipoditemNameCol.HeaderText = "Title";
			this.ipoditemNameCol.MinimumWidth = 25;
			this.ipoditemNameCol.Name = "ipoditemNameCol";
			this.ipoditemNameCol.ReadOnly = true;
			// 
			// ipoditemArtistCol
			// 
			this.ipoditemArtistCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ipoditemArtistCol.DataPropertyName = "artist";
			this.ipoditemArtistCol.FillWeight = 82.89983F;
			this.ipoditemArtistCol.HeaderText = "Artist";
			this.ipoditemArtistCol.MinimumWidth = 25;
			this.ipoditemArtistCol.Name = "ipoditemArtistCol";
			this.ipoditemArtistCol.ReadOnly = true;
			// 
			// ipoditemAlbumCol
			// 
			this.ipoditemAlbumCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ipoditemAlbumCol.DataPropertyName = "album";
			this.ipoditemAlbumCol.FillWeight = 82.89983F;
			this.ipoditemAlbumCol.HeaderText = "Album";
			this.ipoditemAlbumCol.MinimumWidth = 25;
			this.ipoditemAlbumCol.Name = "ipoditemAlbumCol";
			this.ipoditemAlbumCol.ReadOnly = true;
			// 
			// ipoditemStatusTextCol
			// 
			this.ipoditemStatusTextCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ipoditemStatusTextCol.DataPropertyName = "statusText";
			this.ipoditemStatusTextCol.FillWeight = 92.29515F;
			this.ipoditemStatusTextCol.HeaderText = "Status";
			this.ipoditemStatusTextCol.MinimumWidth = 25;
			this.ipoditemStatusTextCol.Name = "ipoditemStatusTextCol";
			this.ipoditemStatusTextCol.ReadOnly = true;
			// 
			// ipoditemStatusDescriptionCol
			// 
			this.ipoditemStatusDescriptionCol.DataPropertyName = "statusDescription";
			this.ipoditemStatusDescriptionCol.FillWeight = 126.168F;
			this.ipoditemStatusDescriptionCol.HeaderText = "Details";
			this.ipoditemStatusDescriptionCol.MinimumWidth = 25;
			this.ipoditemStatusDescriptionCol.Name = "ipoditemStatusDescriptionCol";
			this.ipoditemStatusDescriptionCol.ReadOnly = true;
			this.ipoditemStatusDescriptionCol.Width = 200;
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(476, 342);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(75, 23);
			this.buttonExport.TabIndex = 4;
			this.buttonExport.Text = "Export";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(557, 342);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// tabAll
			// 
			this.tabAll.Location = new System.Drawing.Point(4, 23);
			this.tabAll.Name = "tabAll";
			this.tabAll.Padding = new System.Windows.Forms.Padding(3);
			this.tabAll.Size = new System.Drawing.Size(372, 0);
			this.tabAll.TabIndex = 3;
			this.tabAll.Text = "All";
			this.tabAll.UseVisualStyleBackColor = true;
			// 
			// CopyMediaLogsWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(643, 373);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.dataGridViewLogMediaItems);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CopyMediaLogsWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Log";
			this.tabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogMediaItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.loadItems(this.tabControl.SelectedIndex);
		}
		
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			string path = "";
			
			string targetPath = "";
			
			this.dg.daWin.folderBrowserDialog.Description = "Choose a destination folder";
			this.dg.daWin.folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			// A cancelled dialog or an empty selection returns without writing anything.
			if ((this.dg.daWin.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) && (!this.dg.daWin.folderBrowserDialog.SelectedPath.Equals(String.Empty)))
			{
				targetPath = this.dg.daWin.folderBrowserDialog.SelectedPath;
			} else {
				return;
			}
			path = targetPath + "\\DiskAid Log.txt";
			
			this.dg.media.exportCopyLog(path);
			
			// If openExcelFile reports false, the same file is opened through openFile instead.
			if (!this.dg.dataset.openExcelFile(path)) {
				this.dg.dataset.openFile(path);
			}
		}
		
		private void buttonClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void loadItems(int status) {
			string filterExpression = "";
			
			// Any positive status becomes an equality filter, e.g. status 3 gives "status = 3";
			// zero leaves the filter empty so every row shows.
			if (status > 0)
			{
				int s = status;
				filterExpression = "status = " + s;
			}
			
			// The filter stays on the table's DefaultView after this call; ToTable copies only the
			// matching rows into a new table that the grid binds to.
			dg.daData.Tables["CopyLogMediaItems"].DefaultView.RowFilter = filterExpression;
			DataTable dt2 = dg.daData.Tables["CopyLogMediaItems"].DefaultView.ToTable();
			
			// Only the designer columns are used, matched to table columns by DataPropertyName.
			this.dataGridViewLogMediaItems.AutoGenerateColumns = false;
			
			this.dataGridViewLogMediaItems.DataSource = dt2;
			
			// The row check keeps FirstDisplayedScrollingRowIndex = 0 from being set on an empty
			// grid.
			if (this.dataGridViewLogMediaItems.Rows.Count > 0)
			{
				this.dataGridViewLogMediaItems.FirstDisplayedScrollingRowIndex = 0;
				this.dataGridViewLogMediaItems.ClearSelection();
			}
		}
		
		private void dataGridViewLogMediaItems_BindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{

			DataGridViewImageCell cell2 = null;
			for (int i = 0; i < this.dataGridViewLogMediaItems.Rows.Count; i++)
			{
				// Status 1, 2 and 3 map to image list entries 0, 1 and 2 (OK, duplicate, error);
				// any other status leaves the icon cell unset.
				DataGridViewImageCell cell = (DataGridViewImageCell)this.dataGridViewLogMediaItems.Rows[i].Cells["ipoditemStatusImgCol"];
				int status = Convert.ToInt16(this.dataGridViewLogMediaItems.Rows[i].Cells["ipoditemStatusCol"].Value);
				switch(status) {
					case 1:
						cell.Value = imageList.Images[0];
						break;
					case 2:
						cell.Value = imageList.Images[1];
						break;
					case 3:
						cell.Value = imageList.Images[2];
						break;
				}

				cell2 = (DataGridViewImageCell)this.dataGridViewLogMediaItems.Rows[i].Cells["ipoditemMediaKindImgCol"];
				int kind = Convert.ToInt16(this.dataGridViewLogMediaItems.Rows[i].Cells["ipoditemMediaKindCol"].Value);
				// Some media kinds share an icon, e.g. 0 and 5 both show music and 1 and 2 both
				// show movies; unlisted kinds such as 7 get the file icon.
				if ((kind == 0) || (kind == 5))
				{
					cell2.Value = this.dg.daWin.imgIconIPodMusic16;
				} else if ((kind == 2) || (kind == 1))
				{
					cell2.Value = this.dg.daWin.imgIconIPodMovies16;
				} else if (kind == 3)
				{
					cell2.Value = this.dg.daWin.imgIconIPodTVShows16;
				} else if (kind == 6)
				{
					cell2.Value = this.dg.daWin.imgIconIPodPodcasts16;
				} else if (kind == 4)
				{
					cell2.Value = this.dg.daWin.imgIconIPodRingtones16;
				} else if (kind == 10)
				{
					cell2.Value = this.dg.daWin.imgIconIPodITunesU16;
				} else if (kind == 9)
				{
					cell2.Value = this.dg.daWin.imgIconIPodBooks16;
				} else {
					cell2.Value = this.dg.daWin.imgIconFile16;
				}
				
			}
		}
		
		private void win_Closed(object sender, System.EventArgs e) {
			// Clears the main window's reference so it no longer points at this closed form.
			this.dg.daWin.copyMediaLogsWindow = null;
		}

	}
}
