/*
 * Click handlers for the main menus and the toolbar. Column items flip their own tick, copy the
 * new state to a twin item ending in "1", and show or hide the matching column in the iPod items
 * grid. Filter items flip their tick, store the new state as a setting, and rebuild the media
 * filter controls. Toolbar buttons and the help item hand the work straight to dg, dg.iOS or
 * window methods, and the view items pass their own caption on as the view type.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace DiskAid
{
    public partial class MainWindow
    {

        #region EVENT MainMenus 3 WindowsMenuItems

        /// <summary>
        /// Each column handler works the same way: if the item is unchecked it becomes checked and
        /// the column becomes visible, and if checked it becomes unchecked and the column is
        /// hidden.
        /// </summary>
        private void dateAddedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateAddedToolStripMenuItem.Checked = (dateAddedToolStripMenuItem.Checked == false) ? true : false;
            // Copies the state to the twin item so both menus always show the same tick, whichever
            // one was clicked.
            dateAddedToolStripMenuItem1.Checked = dateAddedToolStripMenuItem.Checked;
            // Sets visibility twice, once through the grid's column lookup by name and once
            // through the column field. The name must match a column in dataGridViewIPodItems.
            dataGridViewIPodItems.Columns["ipoditemDateAddedTextCol"].Visible = dateAddedToolStripMenuItem.Checked;
            ipoditemDateAddedTextCol.Visible = dateAddedToolStripMenuItem.Checked;
        }

        private void composerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            composerToolStripMenuItem.Checked = (composerToolStripMenuItem.Checked == false) ? true : false;
            composerToolStripMenuItem1.Checked = composerToolStripMenuItem.Checked;
            dataGridViewIPodItems.Columns["ipoditemComposerCol"].Visible = composerToolStripMenuItem.Checked;
            ipoditemComposerCol.Visible = composerToolStripMenuItem.Checked;
        }

        private void commentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            commentToolStripMenuItem.Checked = (commentToolStripMenuItem.Checked == false) ? true : false;
            commentToolStripMenuItem1.Checked = commentToolStripMenuItem.Checked;
            dataGridViewIPodItems.Columns["ipoditemCommentCol"].Visible = commentToolStripMenuItem.Checked;
            ipoditemCommentCol.Visible = commentToolStripMenuItem.Checked;
        }

        private void ratingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ratingToolStripMenuItem.Checked = (ratingToolStripMenuItem.Checked == false) ? true : false;
            ratingToolStripMenuItem1.Checked = ratingToolStripMenuItem.Checked;
            dataGridViewIPodItems.Columns["ipoditemRatingImgCol"].Visible = ratingToolStripMenuItem.Checked;
            ipoditemRatingImgCol.Visible = ratingToolStripMenuItem.Checked;
        }

        private void genreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            genreToolStripMenuItem.Checked = (genreToolStripMenuItem.Checked == false) ? true : false;
            genreToolStripMenuItem1.Checked = genreToolStripMenuItem.Checked;
            dataGridViewIPodItems.Columns["ipoditemGenreCol"].Visible = genreToolStripMenuItem.Checked;
            ipoditemGenreCol.Visible = genreToolStripMenuItem.Checked;
        }

        private void albumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            albumToolStripMenuItem.Checked = (albumToolStripMenuItem.Checked == false) ? true : false;
            albumToolStripMenuItem1.Checked = albumToolStripMenuItem.Checked;
            dataGridViewIPodItems.Columns["ipoditemAlbumCol"].Visible = albumToolStripMenuItem.Checked;
            ipoditemAlbumCol.Visible = albumToolStripMenuItem.Checked;
        }

        private void artistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            artistToolStripMenuItem.Checked = (artistToolStripMenuItem.Checked == false) ? true : false;
            artistToolStripMenuItem1.Checked = artistToolStripMenuItem.Checked;
            dataGridViewIPodItems.Columns["ipoditemArtistCol"].Visible = artistToolStripMenuItem.Checked;
            ipoditemArtistCol.Visible = artistToolStripMenuItem.Checked;
        }

        private void titleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            titleToolStripMenuItem.Checked = (titleToolStripMenuItem.Checked == false) ? true : false;
            titleToolStripMenuItem1.Checked = titleToolStripMenuItem.Checked;
            // The Title item controls the column named ipoditemNameCol. No column exists under a
            // title-based name.
            dataGridViewIPodItems.Columns["ipoditemNameCol"].Visible = titleToolStripMenuItem.Checked;
            ipoditemNameCol.Visible = titleToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Filter handlers differ from the column handlers: they have no twin item, and they store
        /// the new tick under a settings key before refreshing the filter controls.
        /// </summary>
        private void genresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            genresToolStripMenuItem.Checked = (genresToolStripMenuItem.Checked == false) ? true : false;
            // Stores the new boolean state under "showMediaBrowserFilterGenres". Each filter item
            // uses its own key.
            dg.daSettings.setSetting("showMediaBrowserFilterGenres", genresToolStripMenuItem.Checked);
            refreshMediaFiltersControls();
        }

        private void artistsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            artistsToolStripMenuItem.Checked = (artistsToolStripMenuItem.Checked == false) ? true : false;
            dg.daSettings.setSetting("showMediaBrowserFilterArtists", artistsToolStripMenuItem.Checked);
            refreshMediaFiltersControls();
        }

        private void albumsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            albumsToolStripMenuItem.Checked = (albumsToolStripMenuItem.Checked == false) ? true : false;
            dg.daSettings.setSetting("showMediaBrowserFilterAlbums", albumsToolStripMenuItem.Checked);
            refreshMediaFiltersControls();
        }

        /// <summary>
        /// The toolbar handlers below hold no logic of their own. Each one forwards to a single
        /// call on dg or dg.iOS.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            dg.refreshAll();
        }

        private void toolStripButtonCopyToPC_Click(object sender, EventArgs e)
        {
            dg.copyToPC();
        }

        private void toolStripButtonCopyToDevice_Click(object sender, EventArgs e)
        {
            dg.copyToDevice();
        }

        private void toolStripButtonCopyFileToDevice_Click(object sender, EventArgs e)
        {
            dg.copyFileToDevice();
        }

        private void toolStripButtonCreateFolder_Click(object sender, EventArgs e)
        {
            dg.iOS.startThreadNewFolder();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            dg.iOS.startThreadDeleteFromDevice();
        }

        /// <summary>
        /// One handler serves every view item and tells them apart by the sender's caption.
        /// </summary>
        private void toolStripMenuItemViews_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            // The cast throws InvalidCastException if this handler is attached to anything other
            // than a ToolStripMenuItem.
            tsmi = (ToolStripMenuItem)sender;
            // The caption text is passed unchanged as the view type. Renaming a view item's text
            // therefore changes what changeItemsView receives.
            changeItemsView(tsmi.Text);
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            showHelp();
        }

        #endregion

    }
}
