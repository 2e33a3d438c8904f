/*
 * Runs a four-step wizard that copies media items: step 1 picks what to copy (the whole library
 * filtered by media kind, or the current grid selection or playlist) and where to send it
 * (radioButtonCopyToiTunes or a chosen folder), step 2 sets options and the destination, step 3
 * shows progress, and step 4 shows the final counts. gotoStep shows one of four stacked panels and
 * relabels the three shared buttons, and the button handlers branch on currentStep. startCopy
 * writes the choices to dg.daSettings, reads them back into dg.media and calls
 * startThreadCopyMediaItems. The public setters, updateStatus and gotoStep marshal onto the UI
 * thread, so they can be called from other threads. Closing the form sets
 * dg.media.cancelOperation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace DiskAid {
	public class CopyMediaDialog : System.Windows.Forms.Form {

		/// <summary>
		/// Wizard position from 1 to 4, set only by gotoStep; button1_Click, button2_Click and
		/// button3_Click read it to decide what a click does.
		/// </summary>
		private int currentStep;
		/// <summary>
		/// Item count for the current choice, computed by refreshItemCounts; button3_Click reads it
		/// to block Next when library mode would copy zero items.
		/// </summary>
		private int totalSelectedItems;

		/// <summary>
		/// Shared handler instance from DAHandler.getInstance; it gives access to settings, the
		/// main window, the media layer and the trial checker.
		/// </summary>
		private DAHandler dg;
		/// <summary>
		/// Header banners for steps 1 to 4, loaded once from manifest resources in the constructor
		/// and swapped into pictureBoxCurrentStep by gotoStep.
		/// </summary>
		private System.Drawing.Bitmap imgCopyMediaStep1;
		private System.Drawing.Bitmap imgCopyMediaStep2;
		private System.Drawing.Bitmap imgCopyMediaStep3;
		private System.Drawing.Bitmap imgCopyMediaStep4;
		private System.Windows.Forms.Panel panelStep3;
		private System.Windows.Forms.ProgressBar progressBarCopyStatus;
		private System.Windows.Forms.Label labelCopyStatus;
		private System.Windows.Forms.Panel panelStep2;
		private System.Windows.Forms.Button buttonChangeDestination;
		private System.Windows.Forms.TextBox textBoxDestinationFolder;
		private System.Windows.Forms.Label labelCopyDestination;
		private System.Windows.Forms.Label labelOptions;
		private System.Windows.Forms.Label labelStep2;
		/// <summary>
		/// button2 is Cancel on step 1 and Back on step 2, and is hidden on steps 3 and 4.
		/// </summary>
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// button1 is Cancel, visible only on step 2.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Panel panelStep1;
		private System.Windows.Forms.Label labelWhereWouldYouLikeToCopy;
		private System.Windows.Forms.Label labelWhatWouldYouLikeToCopy;
		private System.Windows.Forms.PictureBox pictureBoxCurrentStep;
		private System.Windows.Forms.Label labelTotalMediaToCopy;
		private System.Windows.Forms.Label labelTotalMediaToCopyValue;
		private System.Windows.Forms.Label labelRemainingToBeCopiedValue;
		private System.Windows.Forms.Label labelRemainingToBeCopied;
		private System.Windows.Forms.Label labelMediaProcessedValue;
		private System.Windows.Forms.Label labelMediaCopied;
		private System.Windows.Forms.Panel panelStep4;
		private System.Windows.Forms.Label labelStep4;
		private System.Windows.Forms.Label labelCopyErrorsValue;
		private System.Windows.Forms.Label labelCopyErrors;
		private System.Windows.Forms.Label labelRemaining;
		private System.Windows.Forms.Label labelMediaCopiedValue;
		private System.Windows.Forms.Label labelRemainingValue;
		private System.Windows.Forms.Label labelMediaCopied2;
		private System.Windows.Forms.Button buttonShowLogs;
		private System.Windows.Forms.Label labelDuplicatesValue;
		private System.Windows.Forms.Label labelDuplicates;
		/// <summary>
		/// button3 is Next on steps 1 and 2, Stop on step 3 and OK on step 4.
		/// </summary>
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.RadioButton radioButtonCopyToFolder;
		private System.Windows.Forms.RadioButton radioButtonCopyToiTunes;
		private System.Windows.Forms.Label labeliTunesMediaFolderHelp;
		private System.Windows.Forms.CheckBox checkBoxCopyMovies;
		private System.Windows.Forms.CheckBox checkBoxCopyMusic;
		private System.Windows.Forms.CheckBox checkBoxCopyiTunesU;
		private System.Windows.Forms.CheckBox checkBoxCopyPodcasts;
		private System.Windows.Forms.CheckBox checkBoxCopyTVShows;
		private System.Windows.Forms.CheckBox checkBoxCopyAudioBooks;
		private System.Windows.Forms.RadioButton radioButtonCopyLibrary;
		private System.Windows.Forms.RadioButton radioButtonCopySelection;
		private System.Windows.Forms.Label labelOptions2;
		private System.Windows.Forms.CheckBox checkBoxOption3;
		private System.Windows.Forms.CheckBox checkBoxOption2;
		private System.Windows.Forms.CheckBox checkBoxOption1;
		private System.Windows.Forms.CheckBox checkBoxOption101;
		private System.Windows.Forms.CheckBox checkBoxOption4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelDuplicatesDuringCopyValue;
		private System.Windows.Forms.Label labelDuplicatesDuringCopy;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// step is the page to open on; any value other than 1 to 4 leaves every panel as the
		/// designer set it.
		/// </summary>
		public CopyMediaDialog(int step) {
			
			System.Reflection.Assembly _assembly;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent must run first, because every line below reads or writes
			// controls that it creates.
			dg = DAHandler.getInstance();

			_assembly = Assembly.GetExecutingAssembly();
			// GetManifestResourceStream returns null for a missing resource name, and the Bitmap
			// constructor then throws, so these names must match the embedded resources exactly.
			imgCopyMediaStep1 = new System.Drawing.Bitmap(_assembly.GetManifestResourceStream("copyMediasStep1.png"));
			imgCopyMediaStep2 = new System.Drawing.Bitmap(_assembly.GetManifestResourceStream("copyMediasStep2.png"));
			imgCopyMediaStep3 = new System.Drawing.Bitmap(_assembly.GetManifestResourceStream("copyMediasStep3.png"));
			imgCopyMediaStep4 = new System.Drawing.Bitmap(_assembly.GetManifestResourceStream("copyMediasStep4.png"));

			// All four panels are placed on panelStep1's bounds, so changing Visible in gotoStep
			// is enough to switch pages.
			panelStep2.Location = panelStep1.Location;
			panelStep2.Size = panelStep1.Size;

			panelStep3.Location = panelStep1.Location;
			panelStep3.Size = panelStep1.Size;

			panelStep4.Location = panelStep1.Location;
			panelStep4.Size = panelStep1.Size;
			
			// Resets the counters that the designer filled with sample text;
			// labelDuplicatesDuringCopyValue is not reset here and keeps its designer text until
			// updateStatus runs.
			labelCopyErrorsValue.Text = "0";
			labelDuplicatesValue.Text = "0";
			labelMediaProcessedValue.Text = "0";
			labelMediaCopiedValue.Text = "0";
			labelRemainingToBeCopiedValue.Text = "0";
			labelTotalMediaToCopyValue.Text = "0";
			labelRemainingValue.Text = "0";
			labelCopyStatus.Text = "";

			// Each setting is cast straight to bool, so each key must already hold a boolean value
			// or the cast throws.
			radioButtonCopyLibrary.Checked = (bool)dg.daSettings.getSetting("copyMediaCopyLibrary");
			radioButtonCopySelection.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyLibrary");
			radioButtonCopyToiTunes.Checked = (bool)dg.daSettings.getSetting("copyMediaCopyToiTunes");
			radioButtonCopyToFolder.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyToiTunes");
			checkBoxCopyMusic.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyMusic");
			checkBoxCopyMovies.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyMovies");
			checkBoxCopyTVShows.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyTVShows");
			checkBoxCopyPodcasts.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyPodcasts");
			checkBoxCopyiTunesU.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyiTunesU");
			checkBoxCopyAudioBooks.Checked = !(bool)dg.daSettings.getSetting("copyMediaCopyAudioBooks");

			// If user selected any items, make it easy on him.
			if (dg.daWin.dataGridViewIPodItems.SelectedRows.Count > 0) {
				radioButtonCopySelection.Text = "Only Selected Media (" + (int)dg.daWin.dataGridViewIPodItems.SelectedRows.Count + ")";
			} else if (dg.daWin.treePlaces.SelectedNode.Name.Contains("ipod-playlist")) {
				radioButtonCopySelection.Text = "Only Selected Playlist \"" + dg.daWin.treePlaces.SelectedNode.Text.ToString() + "\" (" + (int)dg.media.getPlaylistItemsCount(dg.media.selectedPlaylist) + ")";
			} else {
				radioButtonCopySelection.Visible = false;
				radioButtonCopyLibrary.Checked = true;
			}

			// refreshControls then sets every category box's Checked to the library radio's state
			// and recomputes the counts, so the category values loaded above last only until this
			// call.
			refreshControls();

			// The option boxes are wired here rather than in InitializeComponent; both use one
			// handler that links Option1 and Option101 in folder mode.
			checkBoxOption1.Click += new EventHandler(checkBoxOption_Click);
			checkBoxOption101.Click += new EventHandler(checkBoxOption_Click);
			this.Closed += new EventHandler(this.win_Closed);
			// The return value is ignored here; startCopy calls checkTrialMode again and stops
			// when it returns false.
			dg.productChecker.checkTrialMode();
			// Runs last, so the page is chosen only after every control holds its loaded state.
			gotoStep(step);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		/// <summary>
		/// Builds every control and its layout; panel locations set here are replaced by the
		/// constructor, and most sample label texts are replaced by the constructor or by
		/// updateStatus.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyMediaDialog));
			this.panelStep3 = new System.Windows.Forms.Panel();
			this.labelRemainingToBeCopiedValue = new System.Windows.Forms.Label();
			this.labelRemainingToBeCopied = new System.Windows.Forms.Label();
			this.labelMediaProcessedValue = new System.Windows.Forms.Label();
			this.labelMediaCopied = new System.Windows.Forms.Label();
			this.labelTotalMediaToCopyValue = new System.Windows.Forms.Label();
			this.labelTotalMediaToCopy = new System.Windows.Forms.Label();
			this.progressBarCopyStatus = new System.Windows.Forms.ProgressBar();
			this.labelCopyStatus = new System.Windows.Forms.Label();
			this.panelStep2 = new System.Windows.Forms.Panel();
			this.checkBoxOption101 = new System.Windows.Forms.CheckBox();
			this.checkBoxOption4 = new System.Windows.Forms.CheckBox();
			this.checkBoxOption3 = new System.Windows.Forms.CheckBox();
			this.checkBoxOption2 = new System.Windows.Forms.CheckBox();
			this.checkBoxOption1 = new System.Windows.Forms.CheckBox();
			this.labelOptions2 = new System.Windows.Forms.Label();
			this.labeliTunesMediaFolderHelp = new System.Windows.Forms.Label();
			this.buttonChangeDestination = new System.Windows.Forms.Button();
			this.textBoxDestinationFolder = new System.Windows.Forms.TextBox();
			this.labelCopyDestination = new System.Windows.Forms.Label();
			this.labelOptions = new System.Windows.Forms.Label();
			this.labelStep2 = new System.Windows.Forms.Label();
			this.radioButtonCopyToFolder = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyToiTunes = new System.Windows.Forms.RadioButton();
			this.labelWhereWouldYouLikeToCopy = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.panelStep1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonCopySelection = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyLibrary = new System.Windows.Forms.RadioButton();
			this.checkBoxCopyAudioBooks = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyiTunesU = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyPodcasts = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyTVShows = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyMovies = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyMusic = new System.Windows.Forms.CheckBox();
			this.labelWhatWouldYouLikeToCopy = new System.Windows.Forms.Label();
			this.pictureBoxCurrentStep = new System.Windows.Forms.PictureBox();
			this.panelStep4 = new System.Windows.Forms.Panel();
			this.buttonShowLogs = new System.Windows.Forms.Button();
			this.labelDuplicatesValue = new System.Windows.Forms.Label();
			this.labelDuplicates = new System.Windows.Forms.Label();
			this.labelCopyErrorsValue = new System.Windows.Forms.Label();
			this.labelStep4 = new System.Windows.Forms.Label();
			this.labelCopyErrors = new System.Windows.Forms.Label();
			this.labelRemaining = new System.Windows.Forms.Label();
			this.labelMediaCopiedValue = new System.Windows.Forms.Label();
			this.labelRemainingValue = new System.Windows.Forms.Label();
			this.labelMediaCopied2 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.labelDuplicatesDuringCopyValue = new System.Windows.Forms.Label();
			this.labelDuplicatesDuringCopy = new System.Windows.Forms.Label();
			this.panelStep3.SuspendLayout();
			this.panelStep2.SuspendLayout();
			this.panelStep1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrentStep)).BeginInit();
			this.panelStep4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStep3
			// 
			this.panelStep3.Controls.Add(this.labelDuplicatesDuringCopyValue);
			this.panelStep3.Controls.Add(this.labelDuplicatesDuringCopy);
			this.panelStep3.Controls.Add(this.labelRemainingToBeCopiedValue);
			this.panelStep3.Controls.Add(this.labelRemainingToBeCopied);
			this.panelStep3.Controls.Add(this.labelMediaProcessedValue);
			this.panelStep3.Controls.Add(this.labelMediaCopied);
			this.panelStep3.Controls.Add(this.labelTotalMediaToCopyValue);
			this.panelStep3.Controls.Add(this.labelTotalMediaToCopy);
			this.panelStep3.Controls.Add(this.progressBarCopyStatus);
			this.panelStep3.Controls.Add(this.labelCopyStatus);
			this.panelStep3.Location = new System.Drawing.Point(3, 574);
			this.panelStep3.Name = "panelStep3";
			this.panelStep3.Size = new System.Drawing.Size(480, 181);
			this.panelStep3.TabIndex = 13;
			// 
			// labelRemainingToBeCopiedValue
			// 
			this.labelRemainingToBeCopiedValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemainingToBeCopiedValue.Location = new System.Drawing.Point(143, 161);
			this.labelRemainingToBeCopiedValue.Name = "labelRemainingToBeCopiedValue";
			this.labelRemainingToBeCopiedValue.Size = new System.Drawing.Size(57, 13);
			this.labelRemainingToBeCopiedValue.TabIndex = 9;
			this.labelRemainingToBeCopiedValue.Text = "122200";
			this.labelRemainingToBeCopiedValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelRemainingToBeCopied
			// 
			this.labelRemainingToBeCopied.AutoSize = true;
			this.labelRemainingToBeCopied.Location = new System.Drawing.Point(12, 161);
			this.labelRemainingToBeCopied.Name = "labelRemainingToBeCopied";
			this.labelRemainingToBeCopied.Size = new System.Drawing.Size(63, 13);
			this.labelRemainingToBeCopied.TabIndex = 8;
			this.labelRemainingToBeCopied.Text = "Remaining :";
			// 
			// labelMediaProcessedValue
			// 
			this.labelMediaProcessedValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMediaProcessedValue.Location = new System.Drawing.Point(143, 111);
			this.labelMediaProcessedValue.Name = "labelMediaProcessedValue";
			this.labelMediaProcessedValue.Size = new System.Drawing.Size(57, 13);
			this.labelMediaProcessedValue.TabIndex = 7;
			this.labelMediaProcessedValue.Text = "100";
			this.labelMediaProcessedValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMediaCopied
			// 
			this.labelMediaCopied.AutoSize = true;
			this.labelMediaCopied.Location = new System.Drawing.Point(12, 111);
			this.labelMediaCopied.Name = "labelMediaCopied";
			this.labelMediaCopied.Size = new System.Drawing.Size(94, 13);
			this.labelMediaCopied.TabIndex = 6;
			this.labelMediaCopied.Text = "Media processed :";
			// 
			// labelTotalMediaToCopyValue
			// 
			this.labelTotalMediaToCopyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTotalMediaToCopyValue.Location = new System.Drawing.Point(143, 86);
			this.labelTotalMediaToCopyValue.Name = "labelTotalMediaToCopyValue";
			this.labelTotalMediaToCopyValue.Size = new System.Drawing.Size(57, 13);
			this.labelTotalMediaToCopyValue.TabIndex = 5;
			this.labelTotalMediaToCopyValue.Text = "1200";
			this.labelTotalMediaToCopyValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelTotalMediaToCopy
			// 
			this.labelTotalMediaToCopy.AutoSize = true;
			this.labelTotalMediaToCopy.Location = new System.Drawing.Point(12, 86);
			this.labelTotalMediaToCopy.Name = "labelTotalMediaToCopy";
			this.labelTotalMediaToCopy.Size = new System.Drawing.Size(106, 13);
			this.labelTotalMediaToCopy.TabIndex = 4;
			this.labelTotalMediaToCopy.Text = "Total media to copy :";
			// 
			// progressBarCopyStatus
			// 
			this.progressBarCopyStatus.Location = new System.Drawing.Point(1, 0);
			this.progressBarCopyStatus.Maximum = 1000;
			this.progressBarCopyStatus.Name = "progressBarCopyStatus";
			this.progressBarCopyStatus.Size = new System.Drawing.Size(478, 23);
			this.progressBarCopyStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBarCopyStatus.TabIndex = 3;
			this.progressBarCopyStatus.Value = 100;
			// 
			// labelCopyStatus
			// 
			this.labelCopyStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopyStatus.Location = new System.Drawing.Point(0, 28);
			this.labelCopyStatus.Name = "labelCopyStatus";
			this.labelCopyStatus.Size = new System.Drawing.Size(476, 22);
			this.labelCopyStatus.TabIndex = 2;
			this.labelCopyStatus.Text = "Copying Highway to hell...";
			// 
			// panelStep2
			// 
			this.panelStep2.Controls.Add(this.checkBoxOption101);
			this.panelStep2.Controls.Add(this.checkBoxOption4);
			this.panelStep2.Controls.Add(this.checkBoxOption3);
			this.panelStep2.Controls.Add(this.checkBoxOption2);
			this.panelStep2.Controls.Add(this.checkBoxOption1);
			this.panelStep2.Controls.Add(this.labelOptions2);
			this.panelStep2.Controls.Add(this.labeliTunesMediaFolderHelp);
			this.panelStep2.Controls.Add(this.buttonChangeDestination);
			this.panelStep2.Controls.Add(this.textBoxDestinationFolder);
			this.panelStep2.Controls.Add(this.labelCopyDestination);
			this.panelStep2.Controls.Add(this.labelOptions);
			this.panelStep2.Controls.Add(this.labelStep2);
			this.panelStep2.Location = new System.Drawing.Point(12, 382);
			this.panelStep2.Name = "panelStep2";
			this.panelStep2.Size = new System.Drawing.Size(479, 246);
			this.panelStep2.TabIndex = 12;
			// 
			// checkBoxOption101
			// 
			this.checkBoxOption101.AutoSize = true;
			this.checkBoxOption101.Location = new System.Drawing.Point(140, 151);
			this.checkBoxOption101.Name = "checkBoxOption101";
			this.checkBoxOption101.Size = new System.Drawing.Size(75, 17);
			this.checkBoxOption101.TabIndex = 15;
			this.checkBoxOption101.Text = "Option 1.1";
			this.checkBoxOption101.UseVisualStyleBackColor = true;
			// 
			// checkBoxOption4
			// 
			this.checkBoxOption4.AutoSize = true;
			this.checkBoxOption4.Location = new System.Drawing.Point(121, 197);
			this.checkBoxOption4.Name = "checkBoxOption4";
			this.checkBoxOption4.Size = new System.Drawing.Size(66, 17);
			this.checkBoxOption4.TabIndex = 14;
			this.checkBoxOption4.Text = "Option 4";
			this.checkBoxOption4.UseVisualStyleBackColor = true;
			// 
			// checkBoxOption3
			// 
			this.checkBoxOption3.AutoSize = true;
			this.checkBoxOption3.Location = new System.Drawing.Point(121, 174);
			this.checkBoxOption3.Name = "checkBoxOption3";
			this.checkBoxOption3.Size = new System.Drawing.Size(66, 17);
			this.checkBoxOption3.TabIndex = 13;
			this.checkBoxOption3.Text = "Option 3";
			this.checkBoxOption3.UseVisualStyleBackColor = true;
			// 
			// checkBoxOption2
			// 
			this.checkBoxOption2.AutoSize = true;
			this.checkBoxOption2.Location = new System.Drawing.Point(121, 151);
			this.checkBoxOption2.Name = "checkBoxOption2";
			this.checkBoxOption2.Size = new System.Drawing.Size(66, 17);
			this.checkBoxOption2.TabIndex = 12;
			this.checkBoxOption2.Text = "Option 2";
			this.checkBoxOption2.UseVisualStyleBackColor = true;
			// 
			// checkBoxOption1
			// 
			this.checkBoxOption1.AutoSize = true;
			this.checkBoxOption1.Location = new System.Drawing.Point(121, 128);
			this.checkBoxOption1.Name = "checkBoxOption1";
			this.checkBoxOption1.Size = new System.Drawing.Size(66, 17);
			this.checkBoxOption1.TabIndex = 11;
			this.checkBoxOption1.Text = "Option 1";
			this.checkBoxOption1.UseVisualStyleBackColor = true;
			// 
			// labelOptions2
			// 
			this.labelOptions2.AutoSize = true;
			this.labelOptions2.Location = new System.Drawing.Point(12, 129);
			this.labelOptions2.Name = "labelOptions2";
			this.labelOptions2.Size = new System.Drawing.Size(103, 13);
			this.labelOptions2.TabIndex = 10;
			this.labelOptions2.Text = "Organize into folders";
			// 
			// labeliTunesMediaFolderHelp
			// 
			this.labeliTunesMediaFolderHelp.Location = new System.Drawing.Point(121, 92);
			this.labeliTunesMediaFolderHelp.Name = "labeliTunesMediaFolderHelp";
			this.labeliTunesMediaFolderHelp.Size = new System.Drawing.Size(345, 45);
			this.labeliTunesMediaFolderHelp.TabIndex = 7;
			this.labeliTunesMediaFolderHelp.Text = "DiskAid will copy your media to the iTunes Media Folder.  The iTunes Media Folder " +
				"can be changed in iTunes Advanced Preferences.";
			// 
			// buttonChangeDestination
			// 
			this.buttonChangeDestination.Location = new System.Drawing.Point(391, 66);
			this.buttonChangeDestination.Name = "buttonChangeDestination";
			this.buttonChangeDestination.Size = new System.Drawing.Size(75, 23);
			this.buttonChangeDestination.TabIndex = 5;
			this.buttonChangeDestination.Text = "Change...";
			this.buttonChangeDestination.UseVisualStyleBackColor = true;
			this.buttonChangeDestination.Click += new System.EventHandler(this.buttonChangeDestination_Click);
			// 
			// textBoxDestinationFolder
			// 
			this.textBoxDestinationFolder.Location = new System.Drawing.Point(121, 68);
			this.textBoxDestinationFolder.Name = "textBoxDestinationFolder";
			this.textBoxDestinationFolder.ReadOnly = true;
			this.textBoxDestinationFolder.Size = new System.Drawing.Size(264, 20);
			this.textBoxDestinationFolder.TabIndex = 4;
			this.textBoxDestinationFolder.Text = "C:\\xxx\\xxx";
			// 
			// labelCopyDestination
			// 
			this.labelCopyDestination.AutoSize = true;
			this.labelCopyDestination.Location = new System.Drawing.Point(12, 71);
			this.labelCopyDestination.Name = "labelCopyDestination";
			this.labelCopyDestination.Size = new System.Drawing.Size(89, 13);
			this.labelCopyDestination.TabIndex = 3;
			this.labelCopyDestination.Text = "Destination folder";
			// 
			// labelOptions
			// 
			this.labelOptions.AutoSize = true;
			this.labelOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOptions.Location = new System.Drawing.Point(3, 44);
			this.labelOptions.Name = "labelOptions";
			this.labelOptions.Size = new System.Drawing.Size(61, 16);
			this.labelOptions.TabIndex = 2;
			this.labelOptions.Text = "Options";
			// 
			// labelStep2
			// 
			this.labelStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStep2.Location = new System.Drawing.Point(0, 8);
			this.labelStep2.Name = "labelStep2";
			this.labelStep2.Size = new System.Drawing.Size(479, 20);
			this.labelStep2.TabIndex = 1;
			this.labelStep2.Text = "These option(s) are pre-set for best results, you may change them if you wish.";
			// 
			// radioButtonCopyToFolder
			// 
			this.radioButtonCopyToFolder.AutoCheck = false;
			this.radioButtonCopyToFolder.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonCopyToFolder.Image")));
			this.radioButtonCopyToFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.radioButtonCopyToFolder.Location = new System.Drawing.Point(265, 51);
			this.radioButtonCopyToFolder.Name = "radioButtonCopyToFolder";
			this.radioButtonCopyToFolder.Size = new System.Drawing.Size(178, 24);
			this.radioButtonCopyToFolder.TabIndex = 6;
			this.radioButtonCopyToFolder.TabStop = true;
			this.radioButtonCopyToFolder.Text = "To a folder of my choice";
			this.radioButtonCopyToFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioButtonCopyToFolder.UseVisualStyleBackColor = true;
			this.radioButtonCopyToFolder.Click += new System.EventHandler(this.radioButtonCopyToFolder_Click);
			// 
			// radioButtonCopyToiTunes
			// 
			this.radioButtonCopyToiTunes.AutoCheck = false;
			this.radioButtonCopyToiTunes.Checked = true;
			this.radioButtonCopyToiTunes.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonCopyToiTunes.Image")));
			this.radioButtonCopyToiTunes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.radioButtonCopyToiTunes.Location = new System.Drawing.Point(265, 28);
			this.radioButtonCopyToiTunes.Name = "radioButtonCopyToiTunes";
			this.radioButtonCopyToiTunes.Size = new System.Drawing.Size(178, 24);
			this.radioButtonCopyToiTunes.TabIndex = 5;
			this.radioButtonCopyToiTunes.TabStop = true;
			this.radioButtonCopyToiTunes.Text = "To iTunes";
			this.radioButtonCopyToiTunes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioButtonCopyToiTunes.UseVisualStyleBackColor = true;
			this.radioButtonCopyToiTunes.Click += new System.EventHandler(this.radioButtonCopyToiTunes_Click);
			// 
			// labelWhereWouldYouLikeToCopy
			// 
			this.labelWhereWouldYouLikeToCopy.AutoSize = true;
			this.labelWhereWouldYouLikeToCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWhereWouldYouLikeToCopy.Location = new System.Drawing.Point(252, 9);
			this.labelWhereWouldYouLikeToCopy.Name = "labelWhereWouldYouLikeToCopy";
			this.labelWhereWouldYouLikeToCopy.Size = new System.Drawing.Size(222, 16);
			this.labelWhereWouldYouLikeToCopy.TabIndex = 2;
			this.labelWhereWouldYouLikeToCopy.Text = "Where would you like to copy ?";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(416, 309);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 11;
			this.button3.Text = "Next";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(335, 309);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 10;
			this.button2.Text = "Back";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(11, 309);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(28, 23);
			this.buttonHelp.TabIndex = 9;
			this.buttonHelp.Text = "?";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// panelStep1
			// 
			this.panelStep1.Controls.Add(this.label1);
			this.panelStep1.Controls.Add(this.radioButtonCopySelection);
			this.panelStep1.Controls.Add(this.radioButtonCopyLibrary);
			this.panelStep1.Controls.Add(this.radioButtonCopyToFolder);
			this.panelStep1.Controls.Add(this.checkBoxCopyAudioBooks);
			this.panelStep1.Controls.Add(this.radioButtonCopyToiTunes);
			this.panelStep1.Controls.Add(this.checkBoxCopyiTunesU);
			this.panelStep1.Controls.Add(this.checkBoxCopyPodcasts);
			this.panelStep1.Controls.Add(this.checkBoxCopyTVShows);
			this.panelStep1.Controls.Add(this.checkBoxCopyMovies);
			this.panelStep1.Controls.Add(this.labelWhereWouldYouLikeToCopy);
			this.panelStep1.Controls.Add(this.checkBoxCopyMusic);
			this.panelStep1.Controls.Add(this.labelWhatWouldYouLikeToCopy);
			this.panelStep1.Location = new System.Drawing.Point(12, 88);
			this.panelStep1.Name = "panelStep1";
			this.panelStep1.Size = new System.Drawing.Size(479, 215);
			this.panelStep1.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gray;
			this.label1.Location = new System.Drawing.Point(240, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(1, 188);
			this.label1.TabIndex = 12;
			this.label1.Text = "label1";
			// 
			// radioButtonCopySelection
			// 
			this.radioButtonCopySelection.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonCopySelection.Image")));
			this.radioButtonCopySelection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.radioButtonCopySelection.Location = new System.Drawing.Point(15, 173);
			this.radioButtonCopySelection.Name = "radioButtonCopySelection";
			this.radioButtonCopySelection.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
			this.radioButtonCopySelection.Size = new System.Drawing.Size(226, 42);
			this.radioButtonCopySelection.TabIndex = 11;
			this.radioButtonCopySelection.TabStop = true;
			this.radioButtonCopySelection.Text = "Selection de mon ami le chat qui pue";
			this.radioButtonCopySelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioButtonCopySelection.UseVisualStyleBackColor = true;
			this.radioButtonCopySelection.Click += new System.EventHandler(this.radioButtonCopySelection_Click);
			// 
			// radioButtonCopyLibrary
			// 
			this.radioButtonCopyLibrary.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonCopyLibrary.Image")));
			this.radioButtonCopyLibrary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.radioButtonCopyLibrary.Location = new System.Drawing.Point(15, 27);
			this.radioButtonCopyLibrary.Name = "radioButtonCopyLibrary";
			this.radioButtonCopyLibrary.Size = new System.Drawing.Size(134, 27);
			this.radioButtonCopyLibrary.TabIndex = 10;
			this.radioButtonCopyLibrary.TabStop = true;
			this.radioButtonCopyLibrary.Text = "Library";
			this.radioButtonCopyLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radioButtonCopyLibrary.UseVisualStyleBackColor = true;
			this.radioButtonCopyLibrary.Click += new System.EventHandler(this.radioButtonCopyLibrary_Click);
			// 
			// checkBoxCopyAudioBooks
			// 
			this.checkBoxCopyAudioBooks.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxCopyAudioBooks.Image")));
			this.checkBoxCopyAudioBooks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxCopyAudioBooks.Location = new System.Drawing.Point(33, 150);
			this.checkBoxCopyAudioBooks.Name = "checkBoxCopyAudioBooks";
			this.checkBoxCopyAudioBooks.Size = new System.Drawing.Size(199, 27);
			this.checkBoxCopyAudioBooks.TabIndex = 9;
			this.checkBoxCopyAudioBooks.Text = "Audio Books";
			this.checkBoxCopyAudioBooks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.checkBoxCopyAudioBooks.UseVisualStyleBackColor = true;
			this.checkBoxCopyAudioBooks.Click += new System.EventHandler(this.checkBoxCopy_Click);
			// 
			// checkBoxCopyiTunesU
			// 
			this.checkBoxCopyiTunesU.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxCopyiTunesU.Image")));
			this.checkBoxCopyiTunesU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxCopyiTunesU.Location = new System.Drawing.Point(33, 130);
			this.checkBoxCopyiTunesU.Name = "checkBoxCopyiTunesU";
			this.checkBoxCopyiTunesU.Size = new System.Drawing.Size(199, 27);
			this.checkBoxCopyiTunesU.TabIndex = 8;
			this.checkBoxCopyiTunesU.Text = "iTunes U";
			this.checkBoxCopyiTunesU.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.checkBoxCopyiTunesU.UseVisualStyleBackColor = true;
			this.checkBoxCopyiTunesU.Click += new System.EventHandler(this.checkBoxCopy_Click);
			// 
			// checkBoxCopyPodcasts
			// 
			this.checkBoxCopyPodcasts.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxCopyPodcasts.Image")));
			this.checkBoxCopyPodcasts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxCopyPodcasts.Location = new System.Drawing.Point(33, 109);
			this.checkBoxCopyPodcasts.Name = "checkBoxCopyPodcasts";
			this.checkBoxCopyPodcasts.Size = new System.Drawing.Size(199, 27);
			this.checkBoxCopyPodcasts.TabIndex = 7;
			this.checkBoxCopyPodcasts.Text = "Podcasts";
			this.checkBoxCopyPodcasts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.checkBoxCopyPodcasts.UseVisualStyleBackColor = true;
			this.checkBoxCopyPodcasts.Click += new System.EventHandler(this.checkBoxCopy_Click);
			// 
			// checkBoxCopyTVShows
			// 
			this.checkBoxCopyTVShows.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxCopyTVShows.Image")));
			this.checkBoxCopyTVShows.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxCopyTVShows.Location = new System.Drawing.Point(33, 88);
			this.checkBoxCopyTVShows.Name = "checkBoxCopyTVShows";
			this.checkBoxCopyTVShows.Size = new System.Drawing.Size(199, 27);
			this.checkBoxCopyTVShows.TabIndex = 6;
			this.checkBoxCopyTVShows.Text = "TV Shows";
			this.checkBoxCopyTVShows.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.checkBoxCopyTVShows.UseVisualStyleBackColor = true;
			this.checkBoxCopyTVShows.Click += new System.EventHandler(this.checkBoxCopy_Click);
			// 
			// checkBoxCopyMovies
			// 
			this.checkBoxCopyMovies.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxCopyMovies.Image")));
			this.checkBoxCopyMovies.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxCopyMovies.Location = new System.Drawing.Point(33, 68);
			this.checkBoxCopyMovies.Name = "checkBoxCopyMovies";
			this.checkBoxCopyMovies.Size = new System.Drawing.Size(162, 27);
			this.checkBoxCopyMovies.TabIndex = 5;
			this.checkBoxCopyMovies.Text = "Movies";
			this.checkBoxCopyMovies.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.checkBoxCopyMovies.UseVisualStyleBackColor = true;
			this.checkBoxCopyMovies.Click += new System.EventHandler(this.checkBoxCopy_Click);
			// 
			// checkBoxCopyMusic
			// 
			this.checkBoxCopyMusic.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxCopyMusic.Image")));
			this.checkBoxCopyMusic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxCopyMusic.Location = new System.Drawing.Point(33, 48);
			this.checkBoxCopyMusic.Name = "checkBoxCopyMusic";
			this.checkBoxCopyMusic.Size = new System.Drawing.Size(162, 27);
			this.checkBoxCopyMusic.TabIndex = 4;
			this.checkBoxCopyMusic.Text = "Music";
			this.checkBoxCopyMusic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.checkBoxCopyMusic.UseVisualStyleBackColor = true;
			this.checkBoxCopyMusic.Click += new System.EventHandler(this.checkBoxCopy_Click);
			// 
			// labelWhatWouldYouLikeToCopy
			// 
			this.labelWhatWouldYouLikeToCopy.AutoSize = true;
			this.labelWhatWouldYouLikeToCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWhatWouldYouLikeToCopy.Location = new System.Drawing.Point(3, 8);
			this.labelWhatWouldYouLikeToCopy.Name = "labelWhatWouldYouLikeToCopy";
			this.labelWhatWouldYouLikeToCopy.Size = new System.Drawing.Size(212, 16);
			this.labelWhatWouldYouLikeToCopy.TabIndex = 1;
			this.labelWhatWouldYouLikeToCopy.Text = "What would you like to copy ?";
			// 
			// pictureBoxCurrentStep
			// 
			this.pictureBoxCurrentStep.Location = new System.Drawing.Point(12, 11);
			this.pictureBoxCurrentStep.Name = "pictureBoxCurrentStep";
			this.pictureBoxCurrentStep.Size = new System.Drawing.Size(480, 74);
			this.pictureBoxCurrentStep.TabIndex = 7;
			this.pictureBoxCurrentStep.TabStop = false;
			// 
			// panelStep4
			// 
			this.panelStep4.Controls.Add(this.buttonShowLogs);
			this.panelStep4.Controls.Add(this.labelDuplicatesValue);
			this.panelStep4.Controls.Add(this.labelDuplicates);
			this.panelStep4.Controls.Add(this.labelCopyErrorsValue);
			this.panelStep4.Controls.Add(this.labelStep4);
			this.panelStep4.Controls.Add(this.labelCopyErrors);
			this.panelStep4.Controls.Add(this.labelRemaining);
			this.panelStep4.Controls.Add(this.labelMediaCopiedValue);
			this.panelStep4.Controls.Add(this.labelRemainingValue);
			this.panelStep4.Controls.Add(this.labelMediaCopied2);
			this.panelStep4.Location = new System.Drawing.Point(223, 761);
			this.panelStep4.Name = "panelStep4";
			this.panelStep4.Size = new System.Drawing.Size(480, 254);
			this.panelStep4.TabIndex = 14;
			// 
			// buttonShowLogs
			// 
			this.buttonShowLogs.Location = new System.Drawing.Point(14, 160);
			this.buttonShowLogs.Name = "buttonShowLogs";
			this.buttonShowLogs.Size = new System.Drawing.Size(82, 23);
			this.buttonShowLogs.TabIndex = 18;
			this.buttonShowLogs.Text = "Show Logs";
			this.buttonShowLogs.UseVisualStyleBackColor = true;
			this.buttonShowLogs.Click += new System.EventHandler(this.buttonShowLogs_Click);
			// 
			// labelDuplicatesValue
			// 
			this.labelDuplicatesValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDuplicatesValue.Location = new System.Drawing.Point(143, 107);
			this.labelDuplicatesValue.Name = "labelDuplicatesValue";
			this.labelDuplicatesValue.Size = new System.Drawing.Size(57, 13);
			this.labelDuplicatesValue.TabIndex = 17;
			this.labelDuplicatesValue.Text = "122200";
			this.labelDuplicatesValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelDuplicates
			// 
			this.labelDuplicates.AutoSize = true;
			this.labelDuplicates.Location = new System.Drawing.Point(12, 107);
			this.labelDuplicates.Name = "labelDuplicates";
			this.labelDuplicates.Size = new System.Drawing.Size(63, 13);
			this.labelDuplicates.TabIndex = 16;
			this.labelDuplicates.Text = "Duplicates :";
			// 
			// labelCopyErrorsValue
			// 
			this.labelCopyErrorsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopyErrorsValue.Location = new System.Drawing.Point(143, 132);
			this.labelCopyErrorsValue.Name = "labelCopyErrorsValue";
			this.labelCopyErrorsValue.Size = new System.Drawing.Size(57, 13);
			this.labelCopyErrorsValue.TabIndex = 15;
			this.labelCopyErrorsValue.Text = "122200";
			this.labelCopyErrorsValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStep4
			// 
			this.labelStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStep4.Location = new System.Drawing.Point(1, 8);
			this.labelStep4.Name = "labelStep4";
			this.labelStep4.Size = new System.Drawing.Size(477, 21);
			this.labelStep4.TabIndex = 1;
			this.labelStep4.Text = "The copying process has now ended.";
			// 
			// labelCopyErrors
			// 
			this.labelCopyErrors.AutoSize = true;
			this.labelCopyErrors.Location = new System.Drawing.Point(12, 132);
			this.labelCopyErrors.Name = "labelCopyErrors";
			this.labelCopyErrors.Size = new System.Drawing.Size(40, 13);
			this.labelCopyErrors.TabIndex = 14;
			this.labelCopyErrors.Text = "Errors :";
			// 
			// labelRemaining
			// 
			this.labelRemaining.AutoSize = true;
			this.labelRemaining.Location = new System.Drawing.Point(12, 57);
			this.labelRemaining.Name = "labelRemaining";
			this.labelRemaining.Size = new System.Drawing.Size(63, 13);
			this.labelRemaining.TabIndex = 10;
			this.labelRemaining.Text = "Remaining :";
			// 
			// labelMediaCopiedValue
			// 
			this.labelMediaCopiedValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMediaCopiedValue.Location = new System.Drawing.Point(143, 82);
			this.labelMediaCopiedValue.Name = "labelMediaCopiedValue";
			this.labelMediaCopiedValue.Size = new System.Drawing.Size(57, 13);
			this.labelMediaCopiedValue.TabIndex = 13;
			this.labelMediaCopiedValue.Text = "100";
			this.labelMediaCopiedValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelRemainingValue
			// 
			this.labelRemainingValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemainingValue.Location = new System.Drawing.Point(143, 57);
			this.labelRemainingValue.Name = "labelRemainingValue";
			this.labelRemainingValue.Size = new System.Drawing.Size(57, 13);
			this.labelRemainingValue.TabIndex = 11;
			this.labelRemainingValue.Text = "1200";
			this.labelRemainingValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMediaCopied2
			// 
			this.labelMediaCopied2.AutoSize = true;
			this.labelMediaCopied2.Location = new System.Drawing.Point(12, 82);
			this.labelMediaCopied2.Name = "labelMediaCopied2";
			this.labelMediaCopied2.Size = new System.Drawing.Size(77, 13);
			this.labelMediaCopied2.TabIndex = 12;
			this.labelMediaCopied2.Text = "Media copied :";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(254, 309);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 15;
			this.button1.Text = "Cancel";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// labelDuplicatesDuringCopyValue
			// 
			this.labelDuplicatesDuringCopyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDuplicatesDuringCopyValue.Location = new System.Drawing.Point(143, 136);
			this.labelDuplicatesDuringCopyValue.Name = "labelDuplicatesDuringCopyValue";
			this.labelDuplicatesDuringCopyValue.Size = new System.Drawing.Size(57, 13);
			this.labelDuplicatesDuringCopyValue.TabIndex = 11;
			this.labelDuplicatesDuringCopyValue.Text = "122200";
			this.labelDuplicatesDuringCopyValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelDuplicatesDuringCopy
			// 
			this.labelDuplicatesDuringCopy.AutoSize = true;
			this.labelDuplicatesDuringCopy.Location = new System.Drawing.Point(12, 136);
			this.labelDuplicatesDuringCopy.Name = "labelDuplicatesDuringCopy";
			this.labelDuplicatesDuringCopy.Size = new System.Drawing.Size(63, 13);
			this.labelDuplicatesDuringCopy.TabIndex = 10;
			this.labelDuplicatesDuringCopy.Text = "Duplicates :";
			// 
			// CopyMediaDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 343);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.panelStep4);
			this.Controls.Add(this.panelStep3);
			this.Controls.Add(this.panelStep2);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.panelStep1);
			this.Controls.Add(this.pictureBoxCurrentStep);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "CopyMediaDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Music & Videos";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.form_Closing);
			this.panelStep3.ResumeLayout(false);
			this.panelStep3.PerformLayout();
			this.panelStep2.ResumeLayout(false);
			this.panelStep2.PerformLayout();
			this.panelStep1.ResumeLayout(false);
			this.panelStep1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrentStep)).EndInit();
			this.panelStep4.ResumeLayout(false);
			this.panelStep4.PerformLayout();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// While dg.media.copyInProgess is true the close is refused and cancellation is requested
		/// instead, so the user has to close again once the copy has stopped.
		/// </summary>
		private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (dg.media.copyInProgess) {
				e.Cancel = true;
				this.setStatusText("Stopping copy, please wait...");
				dg.media.cancelOperation = true;
			}
		}
		private void buttonHelp_Click(object sender, System.EventArgs e) {
			Module1.openUrlInBrowser("http://www.support-portal.example/help/diskaid", this);
		}
		/// <summary>
		/// Cancel acts only on step 2, the only step on which gotoStep makes button1 visible.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e) {

			if (currentStep==2) {
				this.Close();
			}
		}
		/// <summary>
		/// On step 1 the button reads Cancel and closes the form; on step 2 it reads Back and
		/// returns to step 1.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e) {
			switch (currentStep) {
				case 1:
					this.Close();
				break;
				case 2:
					gotoStep(1);
				break;
			}
		}
		private void button3_Click(object sender, System.EventArgs e) {
			// Dispatch for the main button: step 1 validates and moves on, step 2 starts the copy,
			// step 3 requests a stop and step 4 closes.
			switch (currentStep) {
				case 1:
					// We can't continue if a library to copy is selected and that library has 0 item to copy.
					// Giving the user the opportunity to click Next will freeze the copy command...
					if (radioButtonCopyLibrary.Checked && this.totalSelectedItems==0){
						dg.daWin.showMsgDialog("Sorry, your selection contains 0 media to copy.\nPlease make sure you select something to copy.", "No Media Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					} else {
						gotoStep(2);
					}
					
					break;
				case 2:
					startCopy();
					break;
				case 3:
					this.stopCopy();
					break;
				case 4:
					this.Close();
					break;
			}
		}
		private void buttonChangeDestination_Click(object sender, System.EventArgs e) {
			folderBrowserDialog.Description = "Choose a destination folder to copy your media files.";
			folderBrowserDialog.SelectedPath = textBoxDestinationFolder.Text;
			// The new path is taken only when the user presses OK and the path is non-empty;
			// otherwise the text box keeps its previous value.
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK && !folderBrowserDialog.SelectedPath.Equals("")) {
				textBoxDestinationFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}
		private void buttonShowLogs_Click(object sender, System.EventArgs e) {
			dg.daWin.openCopyMediaLogsWindow();
		}
		private void checkBoxCreatePlaylists_CheckedChanged(object sender, System.EventArgs e) {

		}
		/// <summary>
		/// Switching between library and selection mode re-enables or disables the category boxes
		/// and recounts.
		/// </summary>
		private void radioButtonCopyLibrary_Click(object sender, System.EventArgs e) {
			refreshControls();
		}
		private void radioButtonCopySelection_Click(object sender, System.EventArgs e) {
			refreshControls();
		}
		/// <summary>
		/// Both destination radios have AutoCheck set to false, so these two handlers keep them
		/// mutually exclusive by hand.
		/// </summary>
		private void radioButtonCopyToiTunes_Click(object sender, System.EventArgs e) {
			radioButtonCopyToiTunes.Checked = true;
			radioButtonCopyToFolder.Checked = false;
		}
		private void radioButtonCopyToFolder_Click(object sender, System.EventArgs e) {
			radioButtonCopyToiTunes.Checked = false;
			radioButtonCopyToFolder.Checked = true;
		}
		/// <summary>
		/// Shared by all six category boxes; recounts so the library total follows what is ticked.
		/// </summary>
		private void checkBoxCopy_Click(object sender, System.EventArgs e) {
			refreshItemCounts();
		}
		/// <summary>
		/// Applies only in folder mode, where Option1 means Artist folders and Option101 means
		/// Album folders. Ticking or unticking Artist copies its state to Album, and ticking Album
		/// also ticks Artist, so Album is never left on while Artist is off.
		/// </summary>
		private void checkBoxOption_Click(object sender, System.EventArgs e) {
			CheckBox chk;
			// Mode Copy to Folder
			if (radioButtonCopyToFolder.Checked) {
				chk = (CheckBox)sender;
				if (chk.Name.Equals("checkBoxOption1") ) {
					checkBoxOption101.Checked = chk.Checked;
				} else if (chk.Name.Equals("checkBoxOption101") ) {
					if (chk.Checked == true) {
						if (checkBoxOption1.Checked == false) {
							checkBoxOption1.Checked = true;
						}
					}
				}
			}			
		}
		/// <summary>
		/// In selection mode the six category boxes are disabled and unticked, so library-mode
		/// filters cannot change a selection copy.
		/// </summary>
		private void refreshControls() {
			checkBoxCopyMusic.Enabled		= radioButtonCopyLibrary.Checked;
			checkBoxCopyMovies.Enabled		= radioButtonCopyLibrary.Checked;
			checkBoxCopyTVShows.Enabled		= radioButtonCopyLibrary.Checked;
			checkBoxCopyPodcasts.Enabled	= radioButtonCopyLibrary.Checked;
			checkBoxCopyiTunesU.Enabled		= radioButtonCopyLibrary.Checked;
			checkBoxCopyAudioBooks.Enabled	= radioButtonCopyLibrary.Checked;

			checkBoxCopyMusic.Checked		= radioButtonCopyLibrary.Checked;
			checkBoxCopyMovies.Checked		= radioButtonCopyLibrary.Checked;
			checkBoxCopyTVShows.Checked		= radioButtonCopyLibrary.Checked;
			checkBoxCopyPodcasts.Checked	= radioButtonCopyLibrary.Checked;
			checkBoxCopyiTunesU.Checked		= radioButtonCopyLibrary.Checked;
			checkBoxCopyAudioBooks.Checked	= radioButtonCopyLibrary.Checked;

			refreshItemCounts();
		}

		/// <summary>
		/// Counts items for each media kind through filter strings and shows each count on its box.
		/// Music counts three kinds together: kMedia, kMoviePodcast and kUnknown.
		/// </summary>
		private void refreshItemCounts() {
			int iSum=0;
			int iNbMedia;
			int iNbMusic, iNbMovies, iNbTvShows, iNbPodcasts, iNbiTunesU, iNbAudioBooks;

			iNbMusic = dg.media.getItemsCount("(mediaKind = " + Convert.ToInt16(MEDIA_Kind.kMedia) + " OR mediaKind = " + Convert.ToInt16(MEDIA_Kind.kMoviePodcast) + " OR mediaKind = " + Convert.ToInt16(MEDIA_Kind.kUnknown) + ")");
			iNbMovies = dg.media.getItemsCount("mediaKind = " + Convert.ToInt16(MEDIA_Kind.kMovie));
			iNbTvShows = dg.media.getItemsCount("mediaKind = " + Convert.ToInt16(MEDIA_Kind.kTVShow));
			iNbPodcasts = dg.media.getItemsCount("mediaKind = " + Convert.ToInt16(MEDIA_Kind.kPodcast));
			iNbiTunesU = dg.media.getItemsCount("mediaKind = " + Convert.ToInt16(MEDIA_Kind.kITunesU));
			iNbAudioBooks = dg.media.getItemsCount("mediaKind = " + Convert.ToInt16(MEDIA_Kind.kAudioBook));

			//Sum the total

			if (checkBoxCopyMusic.Checked) iSum += iNbMusic;
			if (checkBoxCopyMovies.Checked) iSum += iNbMovies;
			if (checkBoxCopyTVShows.Checked) iSum += iNbTvShows;
			if (checkBoxCopyPodcasts.Checked) iSum += iNbPodcasts;
			if (checkBoxCopyiTunesU.Checked) iSum += iNbiTunesU;
			if (checkBoxCopyAudioBooks.Checked) iSum += iNbAudioBooks;

			// Mode selection
			if (this.radioButtonCopyLibrary.Checked) {
				this.totalSelectedItems = iSum;
			} else if (dg.daWin.dataGridViewIPodItems.SelectedRows.Count > 0 ) {
				this.totalSelectedItems = dg.daWin.dataGridViewIPodItems.SelectedRows.Count;
			} else if (dg.daWin.treePlaces.SelectedNode.Name.Contains("ipod-playlist")) {
				this.totalSelectedItems = dg.media.getPlaylistItemsCount(dg.media.selectedPlaylist);
			}
			
			radioButtonCopyLibrary.Text = "Library (" + iSum + ")";
			checkBoxCopyMusic.Text = "Music (" + iNbMusic + ")";
			checkBoxCopyMovies.Text = "Movies (" + iNbMovies + ")";
			checkBoxCopyTVShows.Text = "TV Shows (" + iNbTvShows + ")";
			checkBoxCopyPodcasts.Text = "Podcasts (" + iNbPodcasts + ")";
			checkBoxCopyiTunesU.Text = "iTunes U (" + iNbiTunesU + ")";
			checkBoxCopyAudioBooks.Text = "Audio Books (" + iNbAudioBooks + ")";
		}
		/// <summary>
		/// Settings are saved before the trial check, so the user's choices are kept even when the
		/// copy is refused.
		/// </summary>
		private void startCopy()
		{	
			progressBarCopyStatus.Value = 0;

			dg.daSettings.setSetting("copyMediaCopyToiTunes"	, radioButtonCopyToiTunes.Checked);
			dg.daSettings.setSetting("copyMediaCopyLibrary"		, radioButtonCopyLibrary.Checked);
			dg.daSettings.setSetting("copyMediaCopyMusic"		, checkBoxCopyMusic.Checked);
			dg.daSettings.setSetting("copyMediaCopyMovies"		, checkBoxCopyMovies.Checked);
			dg.daSettings.setSetting("copyMediaCopyTVShows"		, checkBoxCopyTVShows.Checked);
			dg.daSettings.setSetting("copyMediaCopyPodcasts"	, checkBoxCopyPodcasts.Checked);
			dg.daSettings.setSetting("copyMediaCopyiTunesU"		, checkBoxCopyiTunesU.Checked);
			dg.daSettings.setSetting("copyMediaCopyAudioBooks"	, checkBoxCopyAudioBooks.Checked);

			// Only the option set that matches the chosen destination is saved, because Option1
			// means Playlists in one mode and Artist in the other.
			if (radioButtonCopyToiTunes.Checked) {
				dg.daSettings.setSetting("copyMediaImportPlaylists"		, checkBoxOption1.Checked);
				dg.daSettings.setSetting("copyMediaImportRatings"		, checkBoxOption2.Checked);
				dg.daSettings.setSetting("copyMediaImportPlays"			, checkBoxOption3.Checked);
				dg.daSettings.setSetting("copyMediaImportLastPlayed"	, checkBoxOption4.Checked);
			} else {
				dg.daSettings.setSetting("copyMediaCopyDestination"		, textBoxDestinationFolder.Text);
				dg.daSettings.setSetting("copyMediaCreateFolderArtist"	, checkBoxOption1.Checked);
				dg.daSettings.setSetting("copyMediaCreateFolderAlbum"	, checkBoxOption101.Checked);
			}
			
			if (!dg.productChecker.checkTrialMode()) {
				// Trial expired, cannot copy
				return;
			}
			
			// dg.media is filled from the stored settings, not from the controls, so keys this
			// dialog does not write, such as copyMediaImportSkips and copyMediaImportLastSkipped,
			// take whatever value settings already hold.
			dg.media.copyToiTunes = (bool)dg.daSettings.getSetting("copyMediaCopyToiTunes");
			dg.media.copyLibrary = (bool)dg.daSettings.getSetting("copyMediaCopyLibrary");
			dg.media.copyMusic		= (bool)dg.daSettings.getSetting("copyMediaCopyMusic");
			dg.media.copyMovies		= (bool)dg.daSettings.getSetting("copyMediaCopyMovies");
			dg.media.copyTVShows	= (bool)dg.daSettings.getSetting("copyMediaCopyTVShows");
			dg.media.copyPodcasts	= (bool)dg.daSettings.getSetting("copyMediaCopyPodcasts");
			dg.media.copyiTunesU	= (bool)dg.daSettings.getSetting("copyMediaCopyiTunesU");
			dg.media.copyAudioBooks	= (bool)dg.daSettings.getSetting("copyMediaCopyAudioBooks");

			dg.media.optionImportPlaylists 	= (bool)dg.daSettings.getSetting("copyMediaImportPlaylists");
			dg.media.optionImportRatings 	= (bool)dg.daSettings.getSetting("copyMediaImportRatings");
			dg.media.optionImportPlays 		= (bool)dg.daSettings.getSetting("copyMediaImportPlays");
			dg.media.optionImportSkips		= (bool)dg.daSettings.getSetting("copyMediaImportSkips");
			dg.media.optionImportLastPlayed	= (bool)dg.daSettings.getSetting("copyMediaImportLastPlayed");
			dg.media.optionImportLastSkipped= (bool)dg.daSettings.getSetting("copyMediaImportLastSkipped");

			dg.media.optionCreateFolderArtist	= (bool)dg.daSettings.getSetting("copyMediaCreateFolderArtist");
			dg.media.optionCreateFolderAlbum	= (bool)dg.daSettings.getSetting("copyMediaCreateFolderAlbum");

			dg.media.destinationFolder			= dg.daSettings.getSetting("copyMediaCopyDestination").ToString();
		
			// This flag is cleared before the copy starts, and startThreadCopyMediaItems is the
			// last call made.
			dg.media.standardCopyStatusDialog	= false;
		
			dg.media.startThreadCopyMediaItems(); 

			
		}
		/// <summary>
		/// Only sets the cancel flag and returns at once; it does not wait for the copy to stop.
		/// </summary>
		private void stopCopy() {
			this.setStatusText("Stopping copy, please wait...");
			dg.media.cancelOperation = true;
		}
		/// <summary>
		/// Clears the main window's reference to this dialog and requests cancellation, so a copy
		/// still running is asked to stop after the form has gone.
		/// </summary>
		private void win_Closed(System.Object sender, System.EventArgs e) {
			dg.daWin.copyMediaDialog = null;
			dg.media.cancelOperation = true;
		}
		public void setStatusText(string text) {
			// Invoke is synchronous, so a caller on another thread blocks until the UI thread has
			// set the text.
			if (this.InvokeRequired) {
				
				setStatusTextCallBack cb = new setStatusTextCallBack(setStatusText);
				object[] parameters = new object[1];
				parameters[0] = text;
				this.Invoke(cb, parameters);
				
			} else {
				labelCopyStatus.Text = text;
			}
		}
		public void setProgressBarMax(int max) {	

			if (this.InvokeRequired) {				
				setProgressBarMaxCallBack cb = new setProgressBarMaxCallBack(setProgressBarMax);
				object[] parameters = new object[1];
				parameters[0] = max;
				this.Invoke(cb, parameters);				
			} else {
				progressBarCopyStatus.Maximum = max;
			}
		}
		/// <summary>
		/// PerformStep advances by the bar's Step property, which is not set in InitializeComponent
		/// and so keeps the default of 10.
		/// </summary>
		public void setProgressBarNextStep() {
			if (this.InvokeRequired) {				
				setProgressBarNextStepCallBack cb = new setProgressBarNextStepCallBack(setProgressBarNextStep);
				this.Invoke(cb);
			} else {
				this.progressBarCopyStatus.PerformStep();
			}
		}
		/// <summary>
		/// Refreshes the progress bar and all counters from dg.media. When it is called from a
		/// non-UI thread, it re-enters itself on the UI thread through Invoke.
		/// </summary>
		public void updateStatus() {
			string sMessage = null;
			string sMessageStack = null;

			// Exception
			Exception excExc = null;

			try {
				if (this.InvokeRequired) {
				
					updateStatusCallBack cb = new updateStatusCallBack(updateStatus);
					this.Invoke(cb);
				
				} else {

					// The +1 on both values keeps the bar valid when the total is 0. For example,
					// a total of 10 with 10 remaining gives Maximum 11 and Value 1, and with 0
					// remaining gives Value 11, which is a full bar.
					progressBarCopyStatus.Maximum = (int)dg.media.itemsTotalToCopy + 1;
					progressBarCopyStatus.Value = (int)dg.media.itemsTotalToCopy - (int)dg.media.itemsRemainingsCount+1;

					labelCopyErrorsValue.Text = dg.media.itemsErrorsCount.ToString();
					labelDuplicatesDuringCopyValue.Text = dg.media.itemsDuplicatesCount.ToString();
					labelDuplicatesValue.Text = dg.media.itemsDuplicatesCount.ToString();
					labelMediaProcessedValue.Text = dg.media.itemsProcessed.ToString();
					labelMediaCopiedValue.Text = dg.media.itemsCopyCount.ToString();
					labelRemainingToBeCopiedValue.Text = dg.media.itemsRemainingsCount.ToString();
					labelRemainingValue.Text = dg.media.itemsRemainingsCount.ToString();
					labelTotalMediaToCopyValue.Text = dg.media.itemsTotalToCopy.ToString();

					labelCopyStatus.Text = dg.media.itemsErrorsCount.ToString();

				}
			} catch (Exception exc) {
				excExc = exc;
				sMessage = excExc.Message;
				sMessageStack = excExc.StackTrace;
			}

		
		}
		/// <summary>
		/// Delegate types whose signatures match the public methods, so each method can pass itself
		/// to Invoke.
		/// </summary>
		public delegate void gotoStepCallBack(int step);
		public delegate void setStatusTextCallBack(string text);
		public delegate void setProgressBarMaxCallBack(int max);
		public delegate void setProgressBarNextStepCallBack();
		public delegate void updateStatusCallBack();
		/// <summary>
		/// Can be called from any thread, because it marshals onto the UI thread; it sets
		/// currentStep and then shows only that step's panel, banner and buttons.
		/// </summary>
		public void gotoStep(int step) {
			string sMessage = null;
			string sMessageStack = null;

			// Exception
			Exception excExc = null;

			try {
				if (this.InvokeRequired) {
				
					gotoStepCallBack cb = new gotoStepCallBack(gotoStep);
					object[] parameters = new object[1];
					parameters[0] = step;
					this.Invoke(cb, parameters);

				} else {

					currentStep = step;
					switch (step) {
						case 1:
							pictureBoxCurrentStep.Image = imgCopyMediaStep1;
							panelStep1.Visible = true;
							panelStep2.Visible = false;
							panelStep3.Visible = false;
							panelStep4.Visible = false;

							this.button1.Visible = false;
							this.button2.Visible = true;
							this.button2.Text = "Cancel";
							this.button3.Visible = true;
							this.button3.Text = "Next";

							break;

						case 2:
							pictureBoxCurrentStep.Image = imgCopyMediaStep2;
							panelStep1.Visible = false;
							panelStep2.Visible = true;
							panelStep3.Visible = false;
							panelStep4.Visible = false;

							this.button1.Visible = true;
							this.button2.Text = "Cancel";
							this.button2.Visible = true;
							this.button2.Text = "Back";
							this.button3.Visible = true;
							this.button3.Text = "Next";
							
							// In radioButtonCopyToiTunes mode the destination box shows the value
							// returned by dg.iTunes.getiTunesLibraryLocation, and the options are
							// the import flags.
							if (this.radioButtonCopyToiTunes.Checked) {
								this.labeliTunesMediaFolderHelp.Visible = true;
								this.buttonChangeDestination.Visible = false;

								this.labelOptions2.Text = "Import library data";

								this.checkBoxOption1.Visible = true;
								this.checkBoxOption1.Text = "Playlists";
								this.checkBoxOption1.Checked = (bool)dg.daSettings.getSetting("copyMediaImportPlaylists");

								this.checkBoxOption101.Visible = false;
									
								this.checkBoxOption2.Visible = true;
								this.checkBoxOption2.Text = "Ratings";
								this.checkBoxOption2.Checked = (bool)dg.daSettings.getSetting("copyMediaImportRatings");

								this.checkBoxOption3.Visible = true;
								this.checkBoxOption3.Text = "Plays";
								this.checkBoxOption3.Checked = (bool)dg.daSettings.getSetting("copyMediaImportPlays");
								
								this.checkBoxOption4.Visible = true;
								this.checkBoxOption4.Text = "Last Played";
								this.checkBoxOption4.Checked = (bool)dg.daSettings.getSetting("copyMediaImportLastPlayed");

								sMessage = dg.iTunes.getiTunesLibraryLocation();
								// A null location sends the wizard back to step 1.
								if (sMessage == null) {
									gotoStep(1);
								}
								this.textBoxDestinationFolder.Text = sMessage;

							} else {
								this.labeliTunesMediaFolderHelp.Visible = false;
								this.buttonChangeDestination.Visible = true;

								this.labelOptions2.Text = "Organize into folders";

								this.checkBoxOption1.Visible = true;
								this.checkBoxOption1.Text = "Artist";
								this.checkBoxOption1.Checked = (bool)dg.daSettings.getSetting("copyMediaCreateFolderArtist");

								this.checkBoxOption101.Visible = true;
								this.checkBoxOption101.Text = "Album";
								this.checkBoxOption101.Checked = (bool)dg.daSettings.getSetting("copyMediaCreateFolderAlbum");
								
								this.checkBoxOption2.Visible = false;
								this.checkBoxOption3.Visible = false;
								this.checkBoxOption4.Visible = false;
								// Repaints now so the newly shown panel is drawn before the modal
								// folder browser below opens on top of it.
								this.Refresh();

								// Destination folder
								this.textBoxDestinationFolder.Text = dg.daSettings.getSetting("copyMediaCopyDestination").ToString();
								// A saved destination that does not exist on disk is replaced by
								// the user's MyMusic folder.
								if (this.textBoxDestinationFolder.Equals("") || !System.IO.Directory.Exists(this.textBoxDestinationFolder.Text)) {
									this.textBoxDestinationFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
								}
								// Opens the folder browser straight away, pre-set to the resolved
								// destination, so the user confirms or changes it on entering step
								// 2.
								this.buttonChangeDestination_Click(null, null);
							}
							break;
						// During the copy only Stop is offered, which routes to stopCopy through
						// button3_Click.
						case 3:
						pictureBoxCurrentStep.Image = imgCopyMediaStep3;
							this.panelStep1.Visible = false;
							this.panelStep2.Visible = false;
							this.panelStep3.Visible = true;
							this.panelStep4.Visible = false;

							this.button1.Visible = false;
							this.button2.Visible = false;
							this.button3.Visible = true;
							this.button3.Text = "Stop";

							break;
						// Step 4 leaves only OK, which closes the form through button3_Click.
						case 4:
							pictureBoxCurrentStep.Image = imgCopyMediaStep4;
							panelStep1.Visible = false;
							panelStep2.Visible = false;
							panelStep3.Visible = false;
							panelStep4.Visible = true;

							this.button1.Visible = false;
							this.button2.Visible = false;
							this.button3.Visible = true;
							this.button3.Text = "OK";
			
							break;
					}
				}
			} catch (Exception exc) {
				excExc = exc;
				sMessage = excExc.Message;
				sMessageStack = excExc.StackTrace;
			}
		}
	}
}
