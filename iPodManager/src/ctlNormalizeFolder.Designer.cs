using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iPod_Manager
{
    partial class ctlNormalizeFolder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Glass.GlassButton glassButtonAddToPlaylist;
        public Glass.GlassButton glassButtonNormalizeMusic;
        private ContextMenuStrip contextMenuStripLibrary;
        private ToolStripMenuItem editTagsToolStripMenuItem;
        private ToolStripMenuItem normalizeToolStripMenuItem;
        public Queue FilesToCopyToIPod = new Queue();
        protected System.Windows.Forms.Label lblTitle;
        private FileBrowser.Browser flbFileBrowser;
        public ProgressBar prbProgress;
        private Label lblStatus;
        public MusicLibrary Library;
        public MusicLibrary Playlist;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("3½ Floppy (A:)", 28, 29, new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Local Disk (C:)", 30, 31, new System.Windows.Forms.TreeNode[] {
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("DVD-RAM Drive (D:)", 34, 35, new System.Windows.Forms.TreeNode[] {
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Secondary (E:)", 30, 31, new System.Windows.Forms.TreeNode[] {
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("DVD Drive (F:)", 36, 37, new System.Windows.Forms.TreeNode[] {
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("FreeAgent Drive (G:)", 38, 39, new System.Windows.Forms.TreeNode[] {
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("SAM\'S IPOD (H:)", 40, 41, new System.Windows.Forms.TreeNode[] {
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Control Panel", 22, 23, new System.Windows.Forms.TreeNode[] {
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("My Sharing Folders", 26, 27, new System.Windows.Forms.TreeNode[] {
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Documents", 19, 21, new System.Windows.Forms.TreeNode[] {
            treeNode19});
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("My Documents", 19, 21, new System.Windows.Forms.TreeNode[] {
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("My Computer", 11, 12, new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode4,
            treeNode6,
            treeNode8,
            treeNode10,
            treeNode12,
            treeNode14,
            treeNode16,
            treeNode18,
            treeNode20,
            treeNode22});
            this.contextMenuStripLibrary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glassButtonAddToPlaylist = new Glass.GlassButton();
            this.glassButtonNormalizeMusic = new Glass.GlassButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.prbProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.flbFileBrowser = new FileBrowser.Browser();
            this.contextMenuStripLibrary.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripLibrary
            // 
            this.contextMenuStripLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTagsToolStripMenuItem,
            this.normalizeToolStripMenuItem});
            this.contextMenuStripLibrary.Name = "contextMenuStripLibrary";
            this.contextMenuStripLibrary.Size = new System.Drawing.Size(144, 48);
            // 
            // editTagsToolStripMenuItem
            // 
            this.editTagsToolStripMenuItem.Name = "editTagsToolStripMenuItem";
            this.editTagsToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.editTagsToolStripMenuItem.Text = "Edit tags...";
            this.editTagsToolStripMenuItem.Click += new System.EventHandler(this.editTagsToolStripMenuItem_Click);
            // 
            // normalizeToolStripMenuItem
            // 
            this.normalizeToolStripMenuItem.Name = "normalizeToolStripMenuItem";
            this.normalizeToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.normalizeToolStripMenuItem.Text = "Normalize...";
            this.normalizeToolStripMenuItem.Click += new System.EventHandler(this.normalizeToolStripMenuItem_Click);
            // 
            // glassButtonAddToPlaylist
            // 
            this.glassButtonAddToPlaylist.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonAddToPlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.glassButtonAddToPlaylist.CornerRadius = 15;
            this.glassButtonAddToPlaylist.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonAddToPlaylist.GlowColor = System.Drawing.Color.Red;
            this.glassButtonAddToPlaylist.Location = new System.Drawing.Point(522, 471);
            this.glassButtonAddToPlaylist.Name = "glassButtonAddToPlaylist";
            this.glassButtonAddToPlaylist.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonAddToPlaylist.Size = new System.Drawing.Size(27, 27);
            this.glassButtonAddToPlaylist.TabIndex = 32;
            this.glassButtonAddToPlaylist.Text = "+";
            this.glassButtonAddToPlaylist.ToolTipText = "Add to Playlist";
            this.glassButtonAddToPlaylist.Visible = false;
            this.glassButtonAddToPlaylist.Click += new System.EventHandler(this.glassButtonAddToPlaylist_Click);
            // 
            // glassButtonNormalizeMusic
            // 
            this.glassButtonNormalizeMusic.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonNormalizeMusic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.glassButtonNormalizeMusic.CornerRadius = 15;
            this.glassButtonNormalizeMusic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonNormalizeMusic.GlowColor = System.Drawing.Color.Red;
            this.glassButtonNormalizeMusic.Location = new System.Drawing.Point(3, 471);
            this.glassButtonNormalizeMusic.Name = "glassButtonNormalizeMusic";
            this.glassButtonNormalizeMusic.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonNormalizeMusic.Size = new System.Drawing.Size(149, 27);
            this.glassButtonNormalizeMusic.TabIndex = 33;
            this.glassButtonNormalizeMusic.Text = "Normalize Folder";
            this.glassButtonNormalizeMusic.ToolTipText = "Normalize Selected Files";
            this.glassButtonNormalizeMusic.Click += new System.EventHandler(this.glassButtonNormalizeMusic_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::iPod_Manager.Properties.Resources.backBar;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(546, 41);
            this.lblTitle.TabIndex = 143;
            this.lblTitle.Text = "Normalize Folder";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prbProgress
            // 
            this.prbProgress.Location = new System.Drawing.Point(158, 475);
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.Size = new System.Drawing.Size(335, 23);
            this.prbProgress.TabIndex = 145;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(499, 475);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 19);
            this.lblStatus.TabIndex = 147;
            // 
            // flbFileBrowser
            // 
            this.flbFileBrowser.BackColor = System.Drawing.Color.Silver;
            this.flbFileBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flbFileBrowser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.flbFileBrowser.ListViewMode = System.Windows.Forms.View.List;
            this.flbFileBrowser.Location = new System.Drawing.Point(3, 41);
            this.flbFileBrowser.Name = "flbFileBrowser";
            treeNode1.Name = "";
            treeNode1.Text = "";
            treeNode2.ImageIndex = 28;
            treeNode2.Name = "3½ Floppy (A:)";
            treeNode2.SelectedImageIndex = 29;
            treeNode2.Text = "3½ Floppy (A:)";
            treeNode3.Name = "";
            treeNode3.Text = "";
            treeNode4.ImageIndex = 30;
            treeNode4.Name = "Local Disk (C:)";
            treeNode4.SelectedImageIndex = 31;
            treeNode4.Text = "Local Disk (C:)";
            treeNode5.Name = "";
            treeNode5.Text = "";
            treeNode6.ImageIndex = 34;
            treeNode6.Name = "DVD-RAM Drive (D:)";
            treeNode6.SelectedImageIndex = 35;
            treeNode6.Text = "DVD-RAM Drive (D:)";
            treeNode7.Name = "";
            treeNode7.Text = "";
            treeNode8.ImageIndex = 30;
            treeNode8.Name = "Secondary (E:)";
            treeNode8.SelectedImageIndex = 31;
            treeNode8.Text = "Secondary (E:)";
            treeNode9.Name = "";
            treeNode9.Text = "";
            treeNode10.ImageIndex = 36;
            treeNode10.Name = "DVD Drive (F:)";
            treeNode10.SelectedImageIndex = 37;
            treeNode10.Text = "DVD Drive (F:)";
            treeNode11.Name = "";
            treeNode11.Text = "";
            treeNode12.ImageIndex = 38;
            treeNode12.Name = "FreeAgent Drive (G:)";
            treeNode12.SelectedImageIndex = 39;
            treeNode12.Text = "FreeAgent Drive (G:)";
            treeNode13.Name = "";
            treeNode13.Text = "";
            treeNode14.ImageIndex = 40;
            treeNode14.Name = "SAM\'S IPOD (H:)";
            treeNode14.SelectedImageIndex = 41;
            treeNode14.Text = "SAM\'S IPOD (H:)";
            treeNode15.Name = "";
            treeNode15.Text = "";
            treeNode16.ImageIndex = 22;
            treeNode16.Name = "Control Panel";
            treeNode16.SelectedImageIndex = 23;
            treeNode16.Text = "Control Panel";
            treeNode17.Name = "";
            treeNode17.Text = "";
            treeNode18.ImageIndex = 26;
            treeNode18.Name = "My Sharing Folders";
            treeNode18.SelectedImageIndex = 27;
            treeNode18.Text = "My Sharing Folders";
            treeNode19.Name = "";
            treeNode19.Text = "";
            treeNode20.ImageIndex = 19;
            treeNode20.Name = "Documents";
            treeNode20.SelectedImageIndex = 21;
            treeNode20.Text = "Documents";
            treeNode21.Name = "";
            treeNode21.Text = "";
            treeNode22.ImageIndex = 19;
            treeNode22.Name = "My Documents";
            treeNode22.SelectedImageIndex = 21;
            treeNode22.Text = "My Documents";
            treeNode23.ImageIndex = 11;
            treeNode23.Name = "My Computer";
            treeNode23.SelectedImageIndex = 12;
            treeNode23.Text = "My Computer";
            this.flbFileBrowser.SelectedNode = treeNode23;
            this.flbFileBrowser.ShowFoldersButton = false;
            this.flbFileBrowser.Size = new System.Drawing.Size(546, 428);
            this.flbFileBrowser.SplitterDistance = 516;
            this.flbFileBrowser.StartUpDirectory = FileBrowser.SpecialFolders.MyComputer;
            this.flbFileBrowser.TabIndex = 146;
            // 
            // ctlNormalizeFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.flbFileBrowser);
            this.Controls.Add(this.glassButtonAddToPlaylist);
            this.Controls.Add(this.glassButtonNormalizeMusic);
            this.Controls.Add(this.prbProgress);
            this.Name = "ctlNormalizeFolder";
            this.Load += new System.EventHandler(this.ctlNormalizeFolder_Load);
            this.VisibleChanged += new System.EventHandler(this.ctlNormalizeFolder_VisibleChanged);
            this.contextMenuStripLibrary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
