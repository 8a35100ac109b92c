/*
 * A Windows Forms panel that lets the user pick music files in a file browser and then either add
 * them to a playlist that is saved to storage, or queue their paths and raise CopyToIPod so a
 * handler can copy them. A second path runs files from a file or folder dialog through AddFile,
 * which filters by extension, reads tags and adds new paths to Library, after which Actualize
 * rebuilds the items and SaveLibrary writes. Library and Playlist are assigned by the owner of the
 * control. FilesToCopyToIPod is shared with whoever handles CopyToIPod. Every browser action first
 * calls GetSelections and then reads the selection.
 */
namespace iPod_Manager {
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using Glass;
	using MusicPlayer;
	using SecureStorage;
	
	public class TransferToIpod : BaseControl {
		/// <summary>
		/// Must be set by the owner before AddFile or Actualize run; AddFile both checks it for
		/// duplicates and adds to it.
		/// </summary>
		public MusicLibrary Library;
		/// <summary>
		/// Receives the MusicFile entries built by AddToPlaylist and is the object SaveLibrary
		/// writes.
		/// </summary>
		public MusicLibrary Playlist;
		private System.ComponentModel.IContainer components;
		private FileBrowser.Browser flbFileBrowser;
		public System.Windows.Forms.ProgressBar prbProgress;
    public System.Windows.Forms.Label lblStatus;
	  public Glass.GlassButton glassButtonAddToPlaylist;
	  public Glass.GlassButton glassButtonCopyToIPod;
	  protected System.Windows.Forms.Label lblTitle;
		
		/// <summary>
		/// Holds path strings added by the copy button, in selection order; CopyToIPod handlers
		/// read it from here.
		/// </summary>
		public Queue FilesToCopyToIPod = new Queue();
		
		public TransferToIpod() {
			this.InitializeComponent();
		}
		
		/// <summary>
		/// The components container is released only when disposing is true, that is, on an
		/// explicit Dispose call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code

		/// <summary>
		/// Designer layout: the tree nodes are a stored snapshot of the browser's folder tree with
		/// Desktop selected, the copy button starts disabled, and the progress bar starts with
		/// Maximum 0.
		/// </summary>
		private void InitializeComponent() {
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("My Documents", 13, 531, new System.Windows.Forms.TreeNode[] {
            treeNode1});
      System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("3½ Floppy (A:)", 26, 536, new System.Windows.Forms.TreeNode[] {
            treeNode3});
      System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Local Disk (C:)", 28, 537, new System.Windows.Forms.TreeNode[] {
            treeNode5});
      System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("DVD-RAM Drive (D:)", 32, 538, new System.Windows.Forms.TreeNode[] {
            treeNode7});
      System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Secondary (E:)", 28, 537, new System.Windows.Forms.TreeNode[] {
            treeNode9});
      System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("DVD Drive (F:)", 34, 539, new System.Windows.Forms.TreeNode[] {
            treeNode11});
      System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("FreeAgent Drive (G:)", 36, 540, new System.Windows.Forms.TreeNode[] {
            treeNode13});
      System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("JORDAN\'S IPOD (H:)", 338, 541, new System.Windows.Forms.TreeNode[] {
            treeNode15});
      System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Control Panel", 20, 534, new System.Windows.Forms.TreeNode[] {
            treeNode17});
      System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("My Sharing Folders", 24, 535, new System.Windows.Forms.TreeNode[] {
            treeNode19});
      System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Documents", 17, 533, new System.Windows.Forms.TreeNode[] {
            treeNode21});
      System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("My Documents", 17, 533, new System.Windows.Forms.TreeNode[] {
            treeNode23});
      System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("My Computer", 9, 529, new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode6,
            treeNode8,
            treeNode10,
            treeNode12,
            treeNode14,
            treeNode16,
            treeNode18,
            treeNode20,
            treeNode22,
            treeNode24});
      System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("My Network Places", 11, 530, new System.Windows.Forms.TreeNode[] {
            treeNode26});
      System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Recycle Bin", 15, 532);
      System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("abc", 17, 533);
      System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("Adobe CS3", 17, 533, new System.Windows.Forms.TreeNode[] {
            treeNode30});
      System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Apache HTTP Server 2.2.3", 17, 533, new System.Windows.Forms.TreeNode[] {
            treeNode32});
      System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Applications", 17, 533);
      System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Cadbury Varekai Promotion Form_files", 17, 533);
      System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("cobra", 17, 533);
      System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("");
      System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Compuware DriverStudio", 17, 533, new System.Windows.Forms.TreeNode[] {
            treeNode37});
      System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Editing", 17, 533);
      System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Entertainment", 17, 533);
      System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Games", 17, 533);
      System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Graphics", 17, 533);
      System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Internet", 17, 533);
      System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("New Folder", 17, 533);
      System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("New Folder (2)", 17, 533);
      System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("New Folder (3)", 17, 533);
      System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("pdfedit", 17, 533);
      System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Poker", 17, 533);
      System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("Programmimg", 17, 533);
      System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("temp", 17, 533);
      System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Desktop", 6, 528, new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode25,
            treeNode27,
            treeNode28,
            treeNode29,
            treeNode31,
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50});
    	this.glassButtonAddToPlaylist = new Glass.GlassButton();
    	this.glassButtonCopyToIPod = new Glass.GlassButton();
    	this.lblTitle = new System.Windows.Forms.Label();
    	this.prbProgress = new System.Windows.Forms.ProgressBar();
    	this.flbFileBrowser = new FileBrowser.Browser();
      this.lblStatus = new System.Windows.Forms.Label();
      this.glassButtonEditTags = new Glass.GlassButton();
      this.glassButtonSearch = new Glass.GlassButton();
      this.txtSearch = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // glassButtonAddToPlaylist
      // 
      this.glassButtonAddToPlaylist.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonAddToPlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.glassButtonAddToPlaylist.CornerRadius = 15;
      this.glassButtonAddToPlaylist.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.glassButtonAddToPlaylist.GlowColor = System.Drawing.Color.Red;
      this.glassButtonAddToPlaylist.Location = new System.Drawing.Point(400, 40);
      this.glassButtonAddToPlaylist.Name = "glassButtonAddToPlaylist";
      this.glassButtonAddToPlaylist.OuterBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonAddToPlaylist.Size = new System.Drawing.Size(149, 27);
      this.glassButtonAddToPlaylist.TabIndex = 32;
      this.glassButtonAddToPlaylist.Text = "Add To Playlist";
      this.glassButtonAddToPlaylist.ToolTipText = "Add to Playlist";
      this.glassButtonAddToPlaylist.Click += new System.EventHandler(this.glassButtonAddToPlaylist_Click);
      // 
      // glassButtonCopyToIPod
      // 
      this.glassButtonCopyToIPod.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonCopyToIPod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.glassButtonCopyToIPod.CornerRadius = 15;
      this.glassButtonCopyToIPod.Enabled = false;
      this.glassButtonCopyToIPod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.glassButtonCopyToIPod.GlowColor = System.Drawing.Color.Red;
      this.glassButtonCopyToIPod.Location = new System.Drawing.Point(3, 471);
      this.glassButtonCopyToIPod.Name = "glassButtonCopyToIPod";
      this.glassButtonCopyToIPod.OuterBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonCopyToIPod.Size = new System.Drawing.Size(149, 27);
      this.glassButtonCopyToIPod.TabIndex = 33;
      this.glassButtonCopyToIPod.Text = "Copy to iPod";
      this.glassButtonCopyToIPod.Click += new System.EventHandler(this.glassButtonCopyToIPod_Click);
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
      this.lblTitle.Text = "Transfer Music To iPod";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // prbProgress
      // 
      this.prbProgress.Location = new System.Drawing.Point(158, 475);
      this.prbProgress.Maximum = 0;
      this.prbProgress.Name = "prbProgress";
      this.prbProgress.Size = new System.Drawing.Size(302, 23);
      this.prbProgress.TabIndex = 145;
      // 
      // flbFileBrowser
      // 
      this.flbFileBrowser.BackColor = System.Drawing.Color.Silver;
      this.flbFileBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.flbFileBrowser.ForeColor = System.Drawing.SystemColors.ControlText;
      this.flbFileBrowser.ListViewMode = System.Windows.Forms.View.List;
      this.flbFileBrowser.Location = new System.Drawing.Point(3, 70);
      this.flbFileBrowser.Name = "flbFileBrowser";
      treeNode1.Name = "";
      treeNode1.Text = "";
      treeNode2.ImageIndex = 13;
      treeNode2.Name = "My Documents";
      treeNode2.SelectedImageIndex = 531;
      treeNode2.Text = "My Documents";
      treeNode3.Name = "";
      treeNode3.Text = "";
      treeNode4.ImageIndex = 26;
      treeNode4.Name = "3½ Floppy (A:)";
      treeNode4.SelectedImageIndex = 536;
      treeNode4.Text = "3½ Floppy (A:)";
      treeNode5.Name = "";
      treeNode5.Text = "";
      treeNode6.ImageIndex = 28;
      treeNode6.Name = "Local Disk (C:)";
      treeNode6.SelectedImageIndex = 537;
      treeNode6.Text = "Local Disk (C:)";
      treeNode7.Name = "";
      treeNode7.Text = "";
      treeNode8.ImageIndex = 32;
      treeNode8.Name = "DVD-RAM Drive (D:)";
      treeNode8.SelectedImageIndex = 538;
      treeNode8.Text = "DVD-RAM Drive (D:)";
      treeNode9.Name = "";
      treeNode9.Text = "";
      treeNode10.ImageIndex = 28;
      treeNode10.Name = "Secondary (E:)";
      treeNode10.SelectedImageIndex = 537;
      treeNode10.Text = "Secondary (E:)";
      treeNode11.Name = "";
      treeNode11.Text = "";
      treeNode12.ImageIndex = 34;
      treeNode12.Name = "DVD Drive (F:)";
      treeNode12.SelectedImageIndex = 539;
      treeNode12.Text = "DVD Drive (F:)";
      treeNode13.Name = "";
      treeNode13.Text = "";
      treeNode14.ImageIndex = 36;
      treeNode14.Name = "FreeAgent Drive (G:)";
      treeNode14.SelectedImageIndex = 540;
      treeNode14.Text = "FreeAgent Drive (G:)";
      treeNode15.Name = "";
      treeNode15.Text = "";
      treeNode16.ImageIndex = 338;
      treeNode16.Name = "JORDAN\'S IPOD (H:)";
      treeNode16.SelectedImageIndex = 541;
      treeNode16.Text = "JORDAN\'S IPOD (H:)";
      treeNode17.Name = "";
      treeNode17.Text = "";
      treeNode18.ImageIndex = 20;
      treeNode18.Name = "Control Panel";
      treeNode18.SelectedImageIndex = 534;
      treeNode18.Text = "Control Panel";
      treeNode19.Name = "";
      treeNode19.Text = "";
      treeNode20.ImageIndex = 24;
      treeNode20.Name = "My Sharing Folders";
      treeNode20.SelectedImageIndex = 535;
      treeNode20.Text = "My Sharing Folders";
      treeNode21.Name = "";
      treeNode21.Text = "";
      treeNode22.ImageIndex = 17;
      treeNode22.Name = "Documents";
      treeNode22.SelectedImageIndex = 533;
      treeNode22.Text = "Documents";
      treeNode23.Name = "";
      treeNode23.Text = "";
      treeNode24.ImageIndex = 17;
      treeNode24.Name = "My Documents";
      treeNode24.SelectedImageIndex = 533;
      treeNode24.Text = "My Documents";
      treeNode25.ImageIndex = 9;
      treeNode25.Name = "My Computer";
      treeNode25.SelectedImageIndex = 529;
      treeNode25.Text = "My Computer";
      treeNode26.Name = "";
      treeNode26.Text = "";
      treeNode27.ImageIndex = 11;
      treeNode27.Name = "My Network Places";
      treeNode27.SelectedImageIndex = 530;
      treeNode27.Text = "My Network Places";
      treeNode28.ImageIndex = 15;
      treeNode28.Name = "Recycle Bin";
      treeNode28.SelectedImageIndex = 532;
      treeNode28.Text = "Recycle Bin";
      treeNode29.ImageIndex = 17;
      treeNode29.Name = "abc";
      treeNode29.SelectedImageIndex = 533;
      treeNode29.Text = "abc";
      treeNode30.Name = "";
      treeNode30.Text = "";
      treeNode31.ImageIndex = 17;
      treeNode31.Name = "Adobe CS3";
      treeNode31.SelectedImageIndex = 533;
      treeNode31.Text = "Adobe CS3";
      treeNode32.Name = "";
      treeNode32.Text = "";
      treeNode33.ImageIndex = 17;
      treeNode33.Name = "Apache HTTP Server 2.2.3";
      treeNode33.SelectedImageIndex = 533;
      treeNode33.Text = "Apache HTTP Server 2.2.3";
      treeNode34.ImageIndex = 17;
      treeNode34.Name = "Applications";
      treeNode34.SelectedImageIndex = 533;
      treeNode34.Text = "Applications";
      treeNode35.ImageIndex = 17;
      treeNode35.Name = "Cadbury Varekai Promotion Form_files";
      treeNode35.SelectedImageIndex = 533;
      treeNode35.Text = "Cadbury Varekai Promotion Form_files";
      treeNode36.ImageIndex = 17;
      treeNode36.Name = "cobra";
      treeNode36.SelectedImageIndex = 533;
      treeNode36.Text = "cobra";
      treeNode37.Name = "";
      treeNode37.Text = "";
      treeNode38.ImageIndex = 17;
      treeNode38.Name = "Compuware DriverStudio";
      treeNode38.SelectedImageIndex = 533;
      treeNode38.Text = "Compuware DriverStudio";
      treeNode39.ImageIndex = 17;
      treeNode39.Name = "Editing";
      treeNode39.SelectedImageIndex = 533;
      treeNode39.Text = "Editing";
      treeNode40.ImageIndex = 17;
      treeNode40.Name = "Entertainment";
      treeNode40.SelectedImageIndex = 533;
      treeNode40.Text = "Entertainment";
      treeNode41.ImageIndex = 17;
      treeNode41.Name = "Games";
      treeNode41.SelectedImageIndex = 533;
      treeNode41.Text = "Games";
      treeNode42.ImageIndex = 17;
      treeNode42.Name = "Graphics";
      treeNode42.SelectedImageIndex = 533;
      treeNode42.Text = "Graphics";
      treeNode43.ImageIndex = 17;
      treeNode43.Name = "Internet";
      treeNode43.SelectedImageIndex = 533;
      treeNode43.Text = "Internet";
      treeNode44.ImageIndex = 17;
      treeNode44.Name = "New Folder";
      treeNode44.SelectedImageIndex = 533;
      treeNode44.Text = "New Folder";
      treeNode45.ImageIndex = 17;
      treeNode45.Name = "New Folder (2)";
      treeNode45.SelectedImageIndex = 533;
      treeNode45.Text = "New Folder (2)";
      treeNode46.ImageIndex = 17;
      treeNode46.Name = "New Folder (3)";
      treeNode46.SelectedImageIndex = 533;
      treeNode46.Text = "New Folder (3)";
      treeNode47.ImageIndex = 17;
      treeNode47.Name = "pdfedit";
      treeNode47.SelectedImageIndex = 533;
      treeNode47.Text = "pdfedit";
      treeNode48.ImageIndex = 17;
      treeNode48.Name = "Poker";
      treeNode48.SelectedImageIndex = 533;
      treeNode48.Text = "Poker";
      treeNode49.ImageIndex = 17;
      treeNode49.Name = "Programmimg";
      treeNode49.SelectedImageIndex = 533;
      treeNode49.Text = "Programmimg";
      treeNode50.ImageIndex = 17;
      treeNode50.Name = "temp";
      treeNode50.SelectedImageIndex = 533;
      treeNode50.Text = "temp";
      treeNode51.ImageIndex = 6;
      treeNode51.Name = "Desktop";
      treeNode51.SelectedImageIndex = 528;
      treeNode51.Text = "Desktop";
      this.flbFileBrowser.SelectedNode = treeNode51;
      this.flbFileBrowser.ShowFoldersButton = false;
      this.flbFileBrowser.Size = new System.Drawing.Size(546, 399);
      this.flbFileBrowser.SplitterDistance = 162;
      this.flbFileBrowser.StartUpDirectory = FileBrowser.SpecialFolders.Desktop;
      this.flbFileBrowser.TabIndex = 146;
      // 
      // lblStatus
      // 
      this.lblStatus.AutoSize = true;
      this.lblStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblStatus.ForeColor = System.Drawing.Color.Red;
      this.lblStatus.Location = new System.Drawing.Point(466, 475);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(0, 19);
      this.lblStatus.TabIndex = 148;
      // 
      // glassButtonEditTags
      // 
      this.glassButtonEditTags.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonEditTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.glassButtonEditTags.CornerRadius = 15;
      this.glassButtonEditTags.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.glassButtonEditTags.GlowColor = System.Drawing.Color.Red;
      this.glassButtonEditTags.Location = new System.Drawing.Point(245, 40);
      this.glassButtonEditTags.Name = "glassButtonEditTags";
      this.glassButtonEditTags.OuterBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonEditTags.Size = new System.Drawing.Size(149, 27);
      this.glassButtonEditTags.TabIndex = 149;
      this.glassButtonEditTags.Text = "Edit Music Tags";
      this.glassButtonEditTags.ToolTipText = "Edit the tag information for a music file";
      this.glassButtonEditTags.Click += new System.EventHandler(this.glassButtonEditTags_Click);
      // 
      // glassButtonSearch
      // 
      this.glassButtonSearch.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.glassButtonSearch.CornerRadius = 15;
      this.glassButtonSearch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.glassButtonSearch.GlowColor = System.Drawing.Color.Red;
      this.glassButtonSearch.Location = new System.Drawing.Point(158, 40);
      this.glassButtonSearch.Name = "glassButtonSearch";
      this.glassButtonSearch.OuterBorderColor = System.Drawing.Color.Transparent;
      this.glassButtonSearch.Size = new System.Drawing.Size(81, 27);
      this.glassButtonSearch.TabIndex = 151;
      this.glassButtonSearch.Text = "Search";
      this.glassButtonSearch.ToolTipText = "Search selected folder and sub-folders for a music file";
      this.glassButtonSearch.Click += new System.EventHandler(this.glassButtonSearch_Click);
      // 
      // txtSearch
      // 
      this.txtSearch.Location = new System.Drawing.Point(3, 44);
      this.txtSearch.Name = "txtSearch";
      this.txtSearch.Size = new System.Drawing.Size(149, 20);
      this.txtSearch.TabIndex = 152;
      this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
      // 
      // TransferToIpod
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
      this.Controls.Add(this.txtSearch);
      this.Controls.Add(this.glassButtonSearch);
      this.Controls.Add(this.glassButtonEditTags);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.flbFileBrowser);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.glassButtonCopyToIPod);
      this.Controls.Add(this.prbProgress);
      this.Controls.Add(this.glassButtonAddToPlaylist);
      this.Name = "TransferToIpod";
      this.Load += new System.EventHandler(this.TransferToIpod_Load);
      this.VisibleChanged += new System.EventHandler(this.TransferToIpod_VisibleChanged);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		public event EventHandler CopyToIPod;private System.Windows.Forms.TextBox txtSearch;
    public GlassButton glassButtonEditTags;
    public GlassButton glassButtonSearch;

    #endregion

		/// <summary>
		/// With no subscribers the event field is null, and invoking it would throw, hence the
		/// check.
		/// </summary>
		protected virtual void OnCopyToIPod(EventArgs e) {
			if (CopyToIPod != null) {
				CopyToIPod(this, e);
			}
		}
		
		private void TransferToIpod_VisibleChanged(object sender, EventArgs e) {
		}
		
		/// <summary>
		/// Builds one ListViewItem per library file, with the artist as its text, then title,
		/// album, genre and path as subitems, and the MusicFile itself in Tag.
		/// </summary>
		public void Actualize() {
			int c = 0;
			ListViewItem lvItem;
      // c counts only items built without error, so when one fails the trailing slots stay null.
      ListViewItem[] lvItems = new ListViewItem[Library.Files.Count];

			foreach (MusicFile m in Library.Files) {
				try {
					lvItem = new ListViewItem(m.Artist);
					lvItem.SubItems.Add(m.Title);
					lvItem.SubItems.Add(m.Album);
					lvItem.SubItems.Add(m.Genre);
					lvItem.SubItems.Add(m.Path);
					lvItem.Tag = m;
          lvItems[c] = lvItem;
					c++;
				}
				catch (Exception ex) {
					MessageBox.Show("Error adding file to listview: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// Each chosen file goes through AddFile; a failure shows a message and the loop moves on.
		/// DoEvents lets the window repaint between files, and the rebuild and save run once, after
		/// the last file.
		/// </summary>
		private void glassButtonAddFile_Click(object sender, EventArgs e) {
			OpenFileDialog openFile = new OpenFileDialog();
				openFile.Filter = "Music File|*.mp3; *.m4a; *.m4b; *.m4p; *.m4v; *.m4r; *.aac; *.3gp; *.mp4";
				openFile.Multiselect = true;
			
			if (openFile.ShowDialog() == DialogResult.OK) {
				int c = 0;
				
				foreach (string s in openFile.FileNames) {
					c++;
					try {
						AddFile(s);
					}
					catch (Exception ex) {
						MessageBox.Show("Error adding file: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					Application.DoEvents();
				}
				
				Actualize();
				this.SaveLibrary();
			}
		}
		
		/// <summary>
		/// Walks the chosen folder and all its subfolders in one GetFiles call before any file is
		/// added, so a read error there means nothing is added.
		/// </summary>
		private void glassButtonAddFolder_Click(object sender, EventArgs e) {
			FolderBrowserDialog openFolder = new FolderBrowserDialog();
			openFolder.Description = "Select the Folder (including sub folders) to add...";
			openFolder.ShowNewFolderButton = false;
			
			if (openFolder.ShowDialog() == DialogResult.OK) {
				Application.DoEvents();

				// Every file is listed here; AddFile keeps only the music extensions. A subfolder that
				// may not be read ends the click with a message.
				string[] files;
				try {
					files = Directory.GetFiles(openFolder.SelectedPath, "*.*", SearchOption.AllDirectories);
				}
				catch (UnauthorizedAccessException ex) {
					MessageBox.Show("Error adding folder: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				Application.DoEvents();
				
				int c = 0;
				
				foreach (string s in files) {
					c++;
					AddFile(s);
					Application.DoEvents();
				}
				
				Actualize();
				this.SaveLibrary();
			}
		}

		/// <summary>
		/// The nine extensions accepted here are the same ones the file dialog filter offers.
		/// </summary>
		public void AddFile(string path) {
			// FileLoadException is dropped silently; any other failure is shown in a message box,
			// and the file is not added.
			try {
				// The extension is lower-cased first, so ".MP3" matches too; a path with no
				// extension matches nothing and is ignored.
				if (Path.GetExtension(path).ToLower() == ".mp3"
				    || Path.GetExtension(path).ToLower() == ".m4a" 
				    || Path.GetExtension(path).ToLower() == ".aac" 
				    || Path.GetExtension(path).ToLower() == ".m4p" 
				    || Path.GetExtension(path).ToLower() == ".m4b" 
				    || Path.GetExtension(path).ToLower() == ".m4v" 
				    || Path.GetExtension(path).ToLower() == ".m4r"
				    || Path.GetExtension(path).ToLower() == ".mp4"
				    || Path.GetExtension(path).ToLower() == ".3gp") {

					// A path already in the library is skipped, so adding the same folder twice
					// adds no duplicates.
					if (!Library.ContainsFile(path)) {
						// Files whose tag read throws IndexOutOfRangeException are still added,
						// titled by file name with the artist "UNREADABLE TAGS".
						try {
							MP3_Ripper.Tagger tag = new MP3_Ripper.Tagger(path);
							
							// get title tag or file name
							string title = !String.IsNullOrEmpty(tag.Tag.Title) ? tag.Tag.Title : Path.GetFileNameWithoutExtension(path);
							
							// trim dash and space from start of tag
							while (title.StartsWith(" ") || title.StartsWith("-")) {
								// Strips every leading space and dash, e.g. " - Intro" becomes
								// "Intro"; a title made only of those characters ends up empty.
								title = title.Substring(1);
							}

							MusicFile m = new MusicFile(path, title);
							m.Album = tag.Tag.Album;
							// Only the first performer and the first genre are kept; an empty
							// array gives "". For example, performers ["A", "B"] give the artist
							// "A".
							m.Artist = tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "";
							m.Genre = tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "";
						
							Library.AddFile(m);
						}
						catch (IndexOutOfRangeException) {
							MusicFile m = new MusicFile(path, Path.GetFileNameWithoutExtension(path));
							m.Artist = "UNREADABLE TAGS";
							
							Library.AddFile(m);
						}
					}
				}
			}
			catch (FileLoadException) {}
			catch (Exception ex) {
					
					MessageBox.Show("Error adding file: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
		}

		/// <summary>
		/// Each case stores the new mode, saves, and then calls Actualize to rebuild the items.
		/// </summary>
		private void listViewLibrary_ColumnClick(object sender, ColumnClickEventArgs e) {
			// The column index picks the sort mode; any other column leaves the sorting unchanged.
			switch (e.Column) {
				case 0:
					Library.Sorting = MusicLibrary.SortingMode.ArtistTitleSorting;
					this.SaveLibrary();
					
					Actualize();
					break;
				case 1:
					Library.Sorting = MusicLibrary.SortingMode.TitleArtistSorting;
					this.SaveLibrary();
					
					Actualize();
					break;
				case 2:
					Library.Sorting = MusicLibrary.SortingMode.AlbumArtistTitleSorting;
					this.SaveLibrary();
					
					Actualize();
					break;
				case 3:
					Library.Sorting = MusicLibrary.SortingMode.GenreArtistTitleSorting;
					this.SaveLibrary();
					
					Actualize();
					break;
			}
		}
		
		private void glassButtonAddToPlaylist_Click(object sender, EventArgs e) {
			AddToPlaylist();
		}

		/// <summary>
		/// Reads the browser's selection after GetSelections, then builds a MusicFile from each
		/// selected file's tags, much as AddFile does.
		/// </summary>
		private void AddToPlaylist() {
			flbFileBrowser.GetSelections();
			
			if (flbFileBrowser.ItemsSelectedCount > 0) {
				for (int i = 0; i < flbFileBrowser.ItemsSelectedCount; i++) {
					string path = flbFileBrowser.SelectedFiles[i];

					try {
						MP3_Ripper.Tagger tag = new MP3_Ripper.Tagger(path);
						
						// get title tag or file name
						string title = tag.Tag.Title != null ? tag.Tag.Title.Length > 0 ? tag.Tag.Title : Path.GetFileNameWithoutExtension(path) : Path.GetFileNameWithoutExtension(path);
						
						// trim dash and space from start of tag
						while (title.StartsWith(" ") || title.StartsWith("-")) {
							title = title.Substring(1);
						}

						MusicFile m = new MusicFile(path, title);
							m.Album = tag.Tag.Album;
							m.Artist = tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "";
							m.Genre = tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "";
					
						// The type is set from IsVBR alone, whatever the file's extension.
						if (tag.IsVBR) {
							m.Typ = "MP3_VBR";
						} else {
							m.Typ = "MP3_CBR";
						}
					
						Playlist.AddFile(m);
					}
					catch {
						// Any failure while reading tags or adding skips only this file; the loop
						// goes on with the next one.
						MessageBox.Show("MP3 File " + path + " not added to playlist, it appears to be corrupt.", "Error adding to playlist", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
			}
			
			// Runs even when nothing is selected, so the playlist is saved on every click.
			SaveLibrary();
		}
		
		#region SecureStorage
		
		/// <summary>
		/// Only the playlist is stored, under the key "Playlist"; the library is not written here.
		/// </summary>
		private void SaveLibrary() {
			Storage storage = new Storage(true, "iPodManagerLibrary.bin");
			storage.SaveObject("Playlist", Playlist);
		}
		
		#endregion

		private void editTagsToolStripMenuItem_Click(object sender, EventArgs e) {
		}

		private void normalizeToolStripMenuItem_Click(object sender, EventArgs e) {
		}

    private void glassButtonCopyToIPod_Click(object sender, EventArgs e)
    {
			// Refreshes the browser's selection so that ItemsSelectedCount and SelectedFiles match
			// what the user has selected now.
			flbFileBrowser.GetSelections();
			
			if (flbFileBrowser.ItemsSelectedCount > 0) {
				for (int i = 0; i < flbFileBrowser.ItemsSelectedCount; i++) {
				    // Paths are appended to whatever is already queued; nothing in this class
				    // dequeues them.
				    FilesToCopyToIPod.Enqueue(flbFileBrowser.SelectedFiles[i]);
				}
				
				// Raised once, after the whole selection is queued, so handlers see the full
				// batch.
				OnCopyToIPod(EventArgs.Empty);
				// The button starts disabled, and nothing in this class enables it again.
				glassButtonCopyToIPod.Enabled = false;
			}
    }

    private void TransferToIpod_Load(object sender, EventArgs e)
    {
      // Set on load rather than in the designer code, so it takes effect each time the control
      // loads.
      this.flbFileBrowser.blShowMusicOnly = true;
    }

    private void glassButtonEditTags_Click(object sender, EventArgs e)
    {
      // Refreshes the selection first, as the other browser buttons do, before SelectedFiles is
      // read.
      flbFileBrowser.GetSelections();
      
      if (flbFileBrowser.ItemsSelectedCount > 0)
      {
        // Only the first selected file is opened for editing.
        TagEditControl tagEditor = new TagEditControl(flbFileBrowser.SelectedFiles[0]);
        // The editor is disposed as soon as the modal dialog returns, however it was closed.
        tagEditor.ShowDialog();
        tagEditor.Dispose();
      }
    }

    /// <summary>
    /// Enter in txtSearch also reaches here, with null EventArgs, which this handler never reads.
    /// </summary>
    private void glassButtonSearch_Click(object sender, EventArgs e)
    {
      flbFileBrowser.SearchNext(this.txtSearch.Text);
    }

    private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        // Marking the key handled keeps Enter out of the text box, so it only starts a search.
        e.Handled = true;
        this.glassButtonSearch_Click(this, null);
      }
    }
	}
}
