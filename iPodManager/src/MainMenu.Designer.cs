namespace iPod_Manager
{
    partial class MainMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.pbxHome = new System.Windows.Forms.PictureBox();
            this.pbxManageMusic = new System.Windows.Forms.PictureBox();
            this.pbxPlayMusic = new System.Windows.Forms.PictureBox();
            this.pbxIpodMusic = new System.Windows.Forms.PictureBox();
            this.pbxManageIpod = new System.Windows.Forms.PictureBox();
            this.pbxWizard = new System.Windows.Forms.PictureBox();
            this.pbxSettings = new System.Windows.Forms.PictureBox();
            this.pbxIpodStatus = new System.Windows.Forms.PictureBox();
            this.pbxManageMusicMnu = new System.Windows.Forms.PictureBox();
            this.pbxIpodMusicMnu = new System.Windows.Forms.PictureBox();
            this.pbxManageIpodMnu = new System.Windows.Forms.PictureBox();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlManageMusic = new System.Windows.Forms.Panel();
            this.pbxNormalizeFolder = new System.Windows.Forms.PictureBox();
            this.pbxNormalizeMusic = new System.Windows.Forms.PictureBox();
            this.pbxConvertToMP3 = new System.Windows.Forms.PictureBox();
            this.pbxRipFromCD = new System.Windows.Forms.PictureBox();
            this.pbxTtlManageMusic = new System.Windows.Forms.PictureBox();
            this.pnlIpodMusic = new System.Windows.Forms.Panel();
            this.pbxSyncFolderWithIpod = new System.Windows.Forms.PictureBox();
            this.pbxSyncIpodWithFolder = new System.Windows.Forms.PictureBox();
            this.pbxNormalizeIpodMusic = new System.Windows.Forms.PictureBox();
            this.pbxTransferMusicFromIpod = new System.Windows.Forms.PictureBox();
            this.pbxTransferMusicToIpod = new System.Windows.Forms.PictureBox();
            this.pbxTtlIpodMusic = new System.Windows.Forms.PictureBox();
            this.pnlManageIpod = new System.Windows.Forms.Panel();
            this.pbxRestoreIpod = new System.Windows.Forms.PictureBox();
            this.pbxFormatIpod = new System.Windows.Forms.PictureBox();
            this.pbxDeleteFromIpod = new System.Windows.Forms.PictureBox();
            this.pbxBackupIpod = new System.Windows.Forms.PictureBox();
            this.pbxTtlManageIpod = new System.Windows.Forms.PictureBox();
            this.timerCopyToIPod = new System.Windows.Forms.Timer(this.components);
            this.pnlHome = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbxIxverel = new System.Windows.Forms.PictureBox();
            this.pbxTitle = new System.Windows.Forms.PictureBox();
            this.pbxIxverelPod = new System.Windows.Forms.PictureBox();
            this.timerSplashScreen = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.createMusicControl1 = new iPod_Manager.CreateMusicControl();
            this.statusCtl = new iPod_Manager.StatusControl();
            this.wavToMp31 = new iPod_Manager.WavToMp3();
            this.deleteFromiPodControl1 = new iPod_Manager.DeleteFromiPodControl();
            this.playMusicControl1 = new iPod_Manager.PlayMusicControl();
            this.transferFromIpod1 = new iPod_Manager.TransferFromIpod();
            this.settingsCtl = new iPod_Manager.SettingsControl();
            this.ctlNormalizeFolder1 = new iPod_Manager.ctlNormalizeFolder();
            this.ctlNormalizeMusic1 = new iPod_Manager.ctlNormalizeMusic();
            this.transferToIpod1 = new iPod_Manager.TransferToIpod();
            this.pbxDownloadMusic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageMusic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPlayMusic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIpodMusic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWizard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIpodStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageMusicMnu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIpodMusicMnu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageIpodMnu)).BeginInit();
            this.mnuMain.SuspendLayout();
            this.pnlManageMusic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNormalizeFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNormalizeMusic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxConvertToMP3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRipFromCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlManageMusic)).BeginInit();
            this.pnlIpodMusic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSyncFolderWithIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSyncIpodWithFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNormalizeIpodMusic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTransferMusicFromIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTransferMusicToIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlIpodMusic)).BeginInit();
            this.pnlManageIpod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRestoreIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFormatIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDeleteFromIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackupIpod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlManageIpod)).BeginInit();
            this.pnlHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIxverel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIxverelPod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDownloadMusic)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxHome
            // 
            this.pbxHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxHome.Image = global::iPod_Manager.Properties.Resources.btnHomeOn;
            this.pbxHome.Location = new System.Drawing.Point(12, 53);
            this.pbxHome.Name = "pbxHome";
            this.pbxHome.Size = new System.Drawing.Size(187, 42);
            this.pbxHome.TabIndex = 0;
            this.pbxHome.TabStop = false;
            this.pbxHome.Click += new System.EventHandler(this.pbxHome_Click);
            // 
            // pbxManageMusic
            // 
            this.pbxManageMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxManageMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxManageMusic.Image = global::iPod_Manager.Properties.Resources.btnManageMusicOff;
            this.pbxManageMusic.Location = new System.Drawing.Point(12, 101);
            this.pbxManageMusic.Name = "pbxManageMusic";
            this.pbxManageMusic.Size = new System.Drawing.Size(187, 42);
            this.pbxManageMusic.TabIndex = 1;
            this.pbxManageMusic.TabStop = false;
            this.pbxManageMusic.Click += new System.EventHandler(this.pbxManageMusic_Click);
            // 
            // pbxPlayMusic
            // 
            this.pbxPlayMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxPlayMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxPlayMusic.Image = global::iPod_Manager.Properties.Resources.btnPlayMusicOff;
            this.pbxPlayMusic.Location = new System.Drawing.Point(12, 149);
            this.pbxPlayMusic.Name = "pbxPlayMusic";
            this.pbxPlayMusic.Size = new System.Drawing.Size(187, 42);
            this.pbxPlayMusic.TabIndex = 2;
            this.pbxPlayMusic.TabStop = false;
            this.pbxPlayMusic.Click += new System.EventHandler(this.pbxPlayMusic_Click);
            // 
            // pbxIpodMusic
            // 
            this.pbxIpodMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxIpodMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxIpodMusic.Image = global::iPod_Manager.Properties.Resources.btnIpodMusicOff;
            this.pbxIpodMusic.Location = new System.Drawing.Point(12, 197);
            this.pbxIpodMusic.Name = "pbxIpodMusic";
            this.pbxIpodMusic.Size = new System.Drawing.Size(187, 42);
            this.pbxIpodMusic.TabIndex = 3;
            this.pbxIpodMusic.TabStop = false;
            this.pbxIpodMusic.Click += new System.EventHandler(this.pbxIpodMusic_Click);
            // 
            // pbxManageIpod
            // 
            this.pbxManageIpod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxManageIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxManageIpod.Image = global::iPod_Manager.Properties.Resources.btnManageIpodOff;
            this.pbxManageIpod.Location = new System.Drawing.Point(12, 245);
            this.pbxManageIpod.Name = "pbxManageIpod";
            this.pbxManageIpod.Size = new System.Drawing.Size(187, 42);
            this.pbxManageIpod.TabIndex = 4;
            this.pbxManageIpod.TabStop = false;
            this.pbxManageIpod.Click += new System.EventHandler(this.pbxManageIpod_Click);
            // 
            // pbxWizard
            // 
            this.pbxWizard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxWizard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxWizard.Image = global::iPod_Manager.Properties.Resources.btnWizardOff;
            this.pbxWizard.Location = new System.Drawing.Point(12, 293);
            this.pbxWizard.Name = "pbxWizard";
            this.pbxWizard.Size = new System.Drawing.Size(187, 42);
            this.pbxWizard.TabIndex = 5;
            this.pbxWizard.TabStop = false;
            this.pbxWizard.Visible = false;
            this.pbxWizard.Click += new System.EventHandler(this.pbxWizard_Click);
            // 
            // pbxSettings
            // 
            this.pbxSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxSettings.Image = global::iPod_Manager.Properties.Resources.btnSettingsOff;
            this.pbxSettings.Location = new System.Drawing.Point(12, 293);
            this.pbxSettings.Name = "pbxSettings";
            this.pbxSettings.Size = new System.Drawing.Size(187, 42);
            this.pbxSettings.TabIndex = 6;
            this.pbxSettings.TabStop = false;
            this.pbxSettings.Click += new System.EventHandler(this.pbxSettings_Click);
            // 
            // pbxIpodStatus
            // 
            this.pbxIpodStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(220)))), ((int)(((byte)(22)))));
            this.pbxIpodStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbxIpodStatus.Image = global::iPod_Manager.Properties.Resources.IpodDisconnected;
            this.pbxIpodStatus.Location = new System.Drawing.Point(5, 517);
            this.pbxIpodStatus.Name = "pbxIpodStatus";
            this.pbxIpodStatus.Size = new System.Drawing.Size(199, 44);
            this.pbxIpodStatus.TabIndex = 7;
            this.pbxIpodStatus.TabStop = false;
            // 
            // pbxManageMusicMnu
            // 
            this.pbxManageMusicMnu.BackColor = System.Drawing.Color.Transparent;
            this.pbxManageMusicMnu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxManageMusicMnu.Image = global::iPod_Manager.Properties.Resources.mnuManageMusic;
            this.pbxManageMusicMnu.Location = new System.Drawing.Point(16, 141);
            this.pbxManageMusicMnu.Name = "pbxManageMusicMnu";
            this.pbxManageMusicMnu.Size = new System.Drawing.Size(183, 161);
            this.pbxManageMusicMnu.TabIndex = 8;
            this.pbxManageMusicMnu.TabStop = false;
            this.pbxManageMusicMnu.Visible = false;
            this.pbxManageMusicMnu.Click += new System.EventHandler(this.pbxManageMusicMnu_Click);
            // 
            // pbxIpodMusicMnu
            // 
            this.pbxIpodMusicMnu.BackColor = System.Drawing.Color.Transparent;
            this.pbxIpodMusicMnu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxIpodMusicMnu.Image = global::iPod_Manager.Properties.Resources.mnuIpodMusic;
            this.pbxIpodMusicMnu.Location = new System.Drawing.Point(16, 237);
            this.pbxIpodMusicMnu.Name = "pbxIpodMusicMnu";
            this.pbxIpodMusicMnu.Size = new System.Drawing.Size(183, 200);
            this.pbxIpodMusicMnu.TabIndex = 9;
            this.pbxIpodMusicMnu.TabStop = false;
            this.pbxIpodMusicMnu.Visible = false;
            this.pbxIpodMusicMnu.Click += new System.EventHandler(this.pbxIpodMusicMnu_Click);
            // 
            // pbxManageIpodMnu
            // 
            this.pbxManageIpodMnu.BackColor = System.Drawing.Color.Transparent;
            this.pbxManageIpodMnu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxManageIpodMnu.Image = global::iPod_Manager.Properties.Resources.mnuManageIpod;
            this.pbxManageIpodMnu.Location = new System.Drawing.Point(16, 285);
            this.pbxManageIpodMnu.Name = "pbxManageIpodMnu";
            this.pbxManageIpodMnu.Size = new System.Drawing.Size(183, 162);
            this.pbxManageIpodMnu.TabIndex = 10;
            this.pbxManageIpodMnu.TabStop = false;
            this.pbxManageIpodMnu.Visible = false;
            this.pbxManageIpodMnu.Click += new System.EventHandler(this.pbxManageIpodMnu_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.Transparent;
            this.mnuMain.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.helpToolStripMenuItem1});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(792, 26);
            this.mnuMain.TabIndex = 11;
            this.mnuMain.Text = "mnuMain";
            this.mnuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuMain_ItemClicked);
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.ShortcutKeyDisplayString = "";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(46, 22);
            this.fileToolStripMenuItem1.Text = "&File";
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.BackColor = System.Drawing.SystemColors.Control;
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.ShortcutKeyDisplayString = "";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineHelpToolStripMenuItem1});
            this.helpToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.ShortcutKeyDisplayString = "";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(53, 22);
            this.helpToolStripMenuItem1.Text = "&Help";
            // 
            // onlineHelpToolStripMenuItem1
            // 
            this.onlineHelpToolStripMenuItem1.Name = "onlineHelpToolStripMenuItem1";
            this.onlineHelpToolStripMenuItem1.ShortcutKeyDisplayString = "";
            this.onlineHelpToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.onlineHelpToolStripMenuItem1.Text = "&Online Help";
            this.onlineHelpToolStripMenuItem1.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem1_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 22);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineHelpToolStripMenuItem,
            this.fAQToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.onlineHelpToolStripMenuItem.Text = "User &Manual";
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fAQToolStripMenuItem.Text = "FA&Q";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.Yellow;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(141, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // pnlManageMusic
            // 
            this.pnlManageMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pnlManageMusic.Controls.Add(this.pbxNormalizeFolder);
            this.pnlManageMusic.Controls.Add(this.pbxNormalizeMusic);
            this.pnlManageMusic.Controls.Add(this.pbxConvertToMP3);
            this.pnlManageMusic.Controls.Add(this.pbxRipFromCD);
            this.pnlManageMusic.Controls.Add(this.pbxTtlManageMusic);
            this.pnlManageMusic.Location = new System.Drawing.Point(221, 53);
            this.pnlManageMusic.Name = "pnlManageMusic";
            this.pnlManageMusic.Size = new System.Drawing.Size(552, 501);
            this.pnlManageMusic.TabIndex = 12;
            this.pnlManageMusic.Visible = false;
            // 
            // pbxNormalizeFolder
            // 
            this.pbxNormalizeFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxNormalizeFolder.Image = global::iPod_Manager.Properties.Resources.mnuNormalizeFolder;
            this.pbxNormalizeFolder.Location = new System.Drawing.Point(42, 258);
            this.pbxNormalizeFolder.Name = "pbxNormalizeFolder";
            this.pbxNormalizeFolder.Size = new System.Drawing.Size(295, 48);
            this.pbxNormalizeFolder.TabIndex = 4;
            this.pbxNormalizeFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxNormalizeFolder, "Makes all music files located in the selected folder and sub-" +
        "folders the same volume to the human ear.");
            this.pbxNormalizeFolder.Click += new System.EventHandler(this.pbxNormalizeFolder_Click);
            // 
            // pbxNormalizeMusic
            // 
            this.pbxNormalizeMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxNormalizeMusic.Image = global::iPod_Manager.Properties.Resources.mnuNormalizeMusic;
            this.pbxNormalizeMusic.Location = new System.Drawing.Point(42, 204);
            this.pbxNormalizeMusic.Name = "pbxNormalizeMusic";
            this.pbxNormalizeMusic.Size = new System.Drawing.Size(295, 48);
            this.pbxNormalizeMusic.TabIndex = 3;
            this.pbxNormalizeMusic.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxNormalizeMusic, "Makes the selected music files the same volume to the human ear.");
            this.pbxNormalizeMusic.Click += new System.EventHandler(this.pbxNormalizeMusic_Click);
            // 
            // pbxConvertToMP3
            // 
            this.pbxConvertToMP3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxConvertToMP3.Image = global::iPod_Manager.Properties.Resources.mnuConvertToMP3;
            this.pbxConvertToMP3.Location = new System.Drawing.Point(42, 150);
            this.pbxConvertToMP3.Name = "pbxConvertToMP3";
            this.pbxConvertToMP3.Size = new System.Drawing.Size(295, 48);
            this.pbxConvertToMP3.TabIndex = 2;
            this.pbxConvertToMP3.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxConvertToMP3, "Convert one or more wave files to mp3 format.");
            this.pbxConvertToMP3.Click += new System.EventHandler(this.pbxConvertToMP3_Click);
            // 
            // pbxRipFromCD
            // 
            this.pbxRipFromCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxRipFromCD.Image = global::iPod_Manager.Properties.Resources.mnuRipFromCD;
            this.pbxRipFromCD.Location = new System.Drawing.Point(42, 96);
            this.pbxRipFromCD.Name = "pbxRipFromCD";
            this.pbxRipFromCD.Size = new System.Drawing.Size(295, 48);
            this.pbxRipFromCD.TabIndex = 1;
            this.pbxRipFromCD.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxRipFromCD, "Rip music tracks from an audio CD to mp3 files.");
            this.pbxRipFromCD.Click += new System.EventHandler(this.pbxRipFromCD_Click);
            // 
            // pbxTtlManageMusic
            // 
            this.pbxTtlManageMusic.Image = global::iPod_Manager.Properties.Resources.ttlManageMusic;
            this.pbxTtlManageMusic.Location = new System.Drawing.Point(17, 3);
            this.pbxTtlManageMusic.Name = "pbxTtlManageMusic";
            this.pbxTtlManageMusic.Size = new System.Drawing.Size(518, 78);
            this.pbxTtlManageMusic.TabIndex = 0;
            this.pbxTtlManageMusic.TabStop = false;
            // 
            // pnlIpodMusic
            // 
            this.pnlIpodMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pnlIpodMusic.Controls.Add(this.pbxSyncFolderWithIpod);
            this.pnlIpodMusic.Controls.Add(this.pbxSyncIpodWithFolder);
            this.pnlIpodMusic.Controls.Add(this.pbxNormalizeIpodMusic);
            this.pnlIpodMusic.Controls.Add(this.pbxTransferMusicFromIpod);
            this.pnlIpodMusic.Controls.Add(this.pbxTransferMusicToIpod);
            this.pnlIpodMusic.Controls.Add(this.pbxTtlIpodMusic);
            this.pnlIpodMusic.Location = new System.Drawing.Point(221, 53);
            this.pnlIpodMusic.Name = "pnlIpodMusic";
            this.pnlIpodMusic.Size = new System.Drawing.Size(552, 501);
            this.pnlIpodMusic.TabIndex = 13;
            this.pnlIpodMusic.Visible = false;
            // 
            // pbxSyncFolderWithIpod
            // 
            this.pbxSyncFolderWithIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxSyncFolderWithIpod.Image = global::iPod_Manager.Properties.Resources.mnuSyncFolderWithIpod;
            this.pbxSyncFolderWithIpod.Location = new System.Drawing.Point(42, 312);
            this.pbxSyncFolderWithIpod.Name = "pbxSyncFolderWithIpod";
            this.pbxSyncFolderWithIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxSyncFolderWithIpod.TabIndex = 5;
            this.pbxSyncFolderWithIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxSyncFolderWithIpod, "Synchronizes a folder with your iPod. The folder will then contain all the media " +
        "located on your iPod, all other media in the folder will still remain and" +
        " will NOT be erased.");
            this.pbxSyncFolderWithIpod.Click += new System.EventHandler(this.pbxSyncFolderWithIpod_Click);
            // 
            // pbxSyncIpodWithFolder
            // 
            this.pbxSyncIpodWithFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxSyncIpodWithFolder.Image = global::iPod_Manager.Properties.Resources.mnuSyncIpodWithFolder;
            this.pbxSyncIpodWithFolder.Location = new System.Drawing.Point(42, 258);
            this.pbxSyncIpodWithFolder.Name = "pbxSyncIpodWithFolder";
            this.pbxSyncIpodWithFolder.Size = new System.Drawing.Size(295, 48);
            this.pbxSyncIpodWithFolder.TabIndex = 4;
            this.pbxSyncIpodWithFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxSyncIpodWithFolder, "Synchronizes your iPod with a folder. The iPod will then contain only the media l" +
        "ocated in the folder, all other media on the iPod wil be erased.");
            this.pbxSyncIpodWithFolder.Click += new System.EventHandler(this.pbxSyncIpodWithFolder_Click);
            // 
            // pbxNormalizeIpodMusic
            // 
            this.pbxNormalizeIpodMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxNormalizeIpodMusic.Image = global::iPod_Manager.Properties.Resources.mnuNormalizeIpodMusic;
            this.pbxNormalizeIpodMusic.Location = new System.Drawing.Point(42, 204);
            this.pbxNormalizeIpodMusic.Name = "pbxNormalizeIpodMusic";
            this.pbxNormalizeIpodMusic.Size = new System.Drawing.Size(295, 48);
            this.pbxNormalizeIpodMusic.TabIndex = 3;
            this.pbxNormalizeIpodMusic.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxNormalizeIpodMusic, "Makes all media on your iPod the same volume to the human ear. ");
            this.pbxNormalizeIpodMusic.Click += new System.EventHandler(this.pbxNormalizeIpodMusic_Click);
            // 
            // pbxTransferMusicFromIpod
            // 
            this.pbxTransferMusicFromIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxTransferMusicFromIpod.Image = global::iPod_Manager.Properties.Resources.mnuTransferMusicfromIpod;
            this.pbxTransferMusicFromIpod.Location = new System.Drawing.Point(42, 150);
            this.pbxTransferMusicFromIpod.Name = "pbxTransferMusicFromIpod";
            this.pbxTransferMusicFromIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxTransferMusicFromIpod.TabIndex = 2;
            this.pbxTransferMusicFromIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxTransferMusicFromIpod, "Copies media files from your iPod.");
            this.pbxTransferMusicFromIpod.Click += new System.EventHandler(this.pbxTransferMusicFromIpod_Click);
            // 
            // pbxTransferMusicToIpod
            // 
            this.pbxTransferMusicToIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxTransferMusicToIpod.Image = global::iPod_Manager.Properties.Resources.mnuTransferMusictoIpod;
            this.pbxTransferMusicToIpod.Location = new System.Drawing.Point(42, 96);
            this.pbxTransferMusicToIpod.Name = "pbxTransferMusicToIpod";
            this.pbxTransferMusicToIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxTransferMusicToIpod.TabIndex = 1;
            this.pbxTransferMusicToIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxTransferMusicToIpod, "Copies media files to your iPod.");
            this.pbxTransferMusicToIpod.Click += new System.EventHandler(this.pbxTransferMusicToIpod_Click);
            // 
            // pbxTtlIpodMusic
            // 
            this.pbxTtlIpodMusic.Image = global::iPod_Manager.Properties.Resources.ttlIpodMusic;
            this.pbxTtlIpodMusic.Location = new System.Drawing.Point(17, 3);
            this.pbxTtlIpodMusic.Name = "pbxTtlIpodMusic";
            this.pbxTtlIpodMusic.Size = new System.Drawing.Size(518, 78);
            this.pbxTtlIpodMusic.TabIndex = 0;
            this.pbxTtlIpodMusic.TabStop = false;
            // 
            // pnlManageIpod
            // 
            this.pnlManageIpod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pnlManageIpod.Controls.Add(this.pbxRestoreIpod);
            this.pnlManageIpod.Controls.Add(this.pbxFormatIpod);
            this.pnlManageIpod.Controls.Add(this.pbxDeleteFromIpod);
            this.pnlManageIpod.Controls.Add(this.pbxBackupIpod);
            this.pnlManageIpod.Controls.Add(this.pbxTtlManageIpod);
            this.pnlManageIpod.Location = new System.Drawing.Point(221, 53);
            this.pnlManageIpod.Name = "pnlManageIpod";
            this.pnlManageIpod.Size = new System.Drawing.Size(552, 501);
            this.pnlManageIpod.TabIndex = 14;
            this.pnlManageIpod.Visible = false;
            // 
            // pbxRestoreIpod
            // 
            this.pbxRestoreIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxRestoreIpod.Image = global::iPod_Manager.Properties.Resources.mnuRestoreIpod;
            this.pbxRestoreIpod.Location = new System.Drawing.Point(42, 150);
            this.pbxRestoreIpod.Name = "pbxRestoreIpod";
            this.pbxRestoreIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxRestoreIpod.TabIndex = 4;
            this.pbxRestoreIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxRestoreIpod, "Restores a previous iPod backup file to the iPod. The current iPod contents will " +
        "be erased.");
            this.pbxRestoreIpod.Click += new System.EventHandler(this.pbxRestoreIpod_Click);
            // 
            // pbxFormatIpod
            // 
            this.pbxFormatIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxFormatIpod.Image = global::iPod_Manager.Properties.Resources.mnuFormatIpod;
            this.pbxFormatIpod.Location = new System.Drawing.Point(42, 258);
            this.pbxFormatIpod.Name = "pbxFormatIpod";
            this.pbxFormatIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxFormatIpod.TabIndex = 3;
            this.pbxFormatIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxFormatIpod, "Completely formats the attached iPod, all data on the iPod is erased.");
            this.pbxFormatIpod.Click += new System.EventHandler(this.pbxFormatIpod_Click_1);
            // 
            // pbxDeleteFromIpod
            // 
            this.pbxDeleteFromIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxDeleteFromIpod.Image = global::iPod_Manager.Properties.Resources.mnuDeleteFromIpod;
            this.pbxDeleteFromIpod.Location = new System.Drawing.Point(42, 204);
            this.pbxDeleteFromIpod.Name = "pbxDeleteFromIpod";
            this.pbxDeleteFromIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxDeleteFromIpod.TabIndex = 2;
            this.pbxDeleteFromIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxDeleteFromIpod, "Delete individual songs from your iPod.");
            this.pbxDeleteFromIpod.Click += new System.EventHandler(this.pbxDeleteFromIpod_Click_1);
            // 
            // pbxBackupIpod
            // 
            this.pbxBackupIpod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxBackupIpod.Image = global::iPod_Manager.Properties.Resources.mnuBackupIpod;
            this.pbxBackupIpod.Location = new System.Drawing.Point(42, 96);
            this.pbxBackupIpod.Name = "pbxBackupIpod";
            this.pbxBackupIpod.Size = new System.Drawing.Size(295, 48);
            this.pbxBackupIpod.TabIndex = 1;
            this.pbxBackupIpod.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxBackupIpod, "Performs a complete backup of your iPod to the specified location.");
            this.pbxBackupIpod.Click += new System.EventHandler(this.pbxBackupIpod_Click_1);
            // 
            // pbxTtlManageIpod
            // 
            this.pbxTtlManageIpod.Image = global::iPod_Manager.Properties.Resources.ttlManageIpod;
            this.pbxTtlManageIpod.Location = new System.Drawing.Point(17, 3);
            this.pbxTtlManageIpod.Name = "pbxTtlManageIpod";
            this.pbxTtlManageIpod.Size = new System.Drawing.Size(518, 78);
            this.pbxTtlManageIpod.TabIndex = 0;
            this.pbxTtlManageIpod.TabStop = false;
            // 
            // timerCopyToIPod
            // 
            this.timerCopyToIPod.Enabled = true;
            this.timerCopyToIPod.Interval = 1000;
            this.timerCopyToIPod.Tick += new System.EventHandler(this.timerCopyToIPod_Tick);
            // 
            // pnlHome
            // 
            this.pnlHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pnlHome.Controls.Add(this.label2);
            this.pnlHome.Controls.Add(this.label1);
            this.pnlHome.Controls.Add(this.pbxIxverel);
            this.pnlHome.Controls.Add(this.pbxTitle);
            this.pnlHome.Controls.Add(this.pbxIxverelPod);
            this.pnlHome.Location = new System.Drawing.Point(221, 53);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(552, 501);
            this.pnlHome.TabIndex = 68;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(382, 465);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 24);
            this.label2.TabIndex = 4;
            this.label2.Text = "2008";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(71, 465);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Copyright";
            // 
            // pbxIxverel
            // 
            this.pbxIxverel.Image = global::iPod_Manager.Properties.Resources.IxverelSmall;
            this.pbxIxverel.Location = new System.Drawing.Point(176, 411);
            this.pbxIxverel.Name = "pbxIxverel";
            this.pbxIxverel.Size = new System.Drawing.Size(200, 78);
            this.pbxIxverel.TabIndex = 2;
            this.pbxIxverel.TabStop = false;
            // 
            // pbxTitle
            // 
            this.pbxTitle.Image = global::iPod_Manager.Properties.Resources.title;
            this.pbxTitle.Location = new System.Drawing.Point(26, 13);
            this.pbxTitle.Name = "pbxTitle";
            this.pbxTitle.Size = new System.Drawing.Size(500, 86);
            this.pbxTitle.TabIndex = 1;
            this.pbxTitle.TabStop = false;
            // 
            // pbxIxverelPod
            // 
            this.pbxIxverelPod.Image = global::iPod_Manager.Properties.Resources.ipodguy;
            this.pbxIxverelPod.Location = new System.Drawing.Point(162, 105);
            this.pbxIxverelPod.Name = "pbxIxverelPod";
            this.pbxIxverelPod.Size = new System.Drawing.Size(223, 300);
            this.pbxIxverelPod.TabIndex = 0;
            this.pbxIxverelPod.TabStop = false;
            // 
            // timerSplashScreen
            // 
            this.timerSplashScreen.Enabled = true;
            this.timerSplashScreen.Interval = 4000;
            this.timerSplashScreen.Tick += new System.EventHandler(this.timerSplashScreen_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // createMusicControl1
            // 
            this.createMusicControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.createMusicControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.createMusicControl1.Location = new System.Drawing.Point(221, 53);
            this.createMusicControl1.Name = "createMusicControl1";
            this.createMusicControl1.Size = new System.Drawing.Size(552, 501);
            this.createMusicControl1.TabIndex = 69;
            this.createMusicControl1.Visible = false;
            // 
            // statusCtl
            // 
            this.statusCtl.BackColor = System.Drawing.Color.LimeGreen;
            this.statusCtl.Location = new System.Drawing.Point(19, 218);
            this.statusCtl.Name = "statusCtl";
            this.statusCtl.Size = new System.Drawing.Size(754, 100);
            this.statusCtl.TabIndex = 65;
            this.statusCtl.Visible = false;
            // 
            // wavToMp31
            // 
            this.wavToMp31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.wavToMp31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wavToMp31.Location = new System.Drawing.Point(221, 53);
            this.wavToMp31.Name = "wavToMp31";
            this.wavToMp31.Size = new System.Drawing.Size(552, 501);
            this.wavToMp31.TabIndex = 67;
            this.wavToMp31.Visible = false;
            // 
            // deleteFromiPodControl1
            // 
            this.deleteFromiPodControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.deleteFromiPodControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteFromiPodControl1.Location = new System.Drawing.Point(221, 53);
            this.deleteFromiPodControl1.Name = "deleteFromiPodControl1";
            this.deleteFromiPodControl1.Size = new System.Drawing.Size(552, 501);
            this.deleteFromiPodControl1.TabIndex = 66;
            this.deleteFromiPodControl1.Visible = false;
            // 
            // playMusicControl1
            // 
            this.playMusicControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.playMusicControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.playMusicControl1.Location = new System.Drawing.Point(221, 53);
            this.playMusicControl1.Name = "playMusicControl1";
            this.playMusicControl1.Size = new System.Drawing.Size(552, 501);
            this.playMusicControl1.TabIndex = 4;
            this.playMusicControl1.Visible = false;
            // 
            // transferFromIpod1
            // 
            this.transferFromIpod1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.transferFromIpod1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.transferFromIpod1.Location = new System.Drawing.Point(221, 53);
            this.transferFromIpod1.Name = "transferFromIpod1";
            this.transferFromIpod1.Size = new System.Drawing.Size(552, 501);
            this.transferFromIpod1.TabIndex = 20;
            this.transferFromIpod1.Visible = false;
            // 
            // settingsCtl
            // 
            this.settingsCtl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.settingsCtl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.settingsCtl.Location = new System.Drawing.Point(221, 53);
            this.settingsCtl.Name = "settingsCtl";
            this.settingsCtl.Size = new System.Drawing.Size(552, 501);
            this.settingsCtl.TabIndex = 19;
            this.settingsCtl.Visible = false;
            // 
            // ctlNormalizeFolder1
            // 
            this.ctlNormalizeFolder1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.ctlNormalizeFolder1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctlNormalizeFolder1.Location = new System.Drawing.Point(221, 53);
            this.ctlNormalizeFolder1.Name = "ctlNormalizeFolder1";
            this.ctlNormalizeFolder1.Size = new System.Drawing.Size(552, 501);
            this.ctlNormalizeFolder1.TabIndex = 18;
            this.ctlNormalizeFolder1.Visible = false;
            // 
            // ctlNormalizeMusic1
            // 
            this.ctlNormalizeMusic1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.ctlNormalizeMusic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctlNormalizeMusic1.Location = new System.Drawing.Point(221, 53);
            this.ctlNormalizeMusic1.Name = "ctlNormalizeMusic1";
            this.ctlNormalizeMusic1.Size = new System.Drawing.Size(552, 501);
            this.ctlNormalizeMusic1.TabIndex = 17;
            this.ctlNormalizeMusic1.Visible = false;
            // 
            // transferToIpod1
            // 
            this.transferToIpod1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.transferToIpod1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.transferToIpod1.Location = new System.Drawing.Point(221, 53);
            this.transferToIpod1.Name = "transferToIpod1";
            this.transferToIpod1.Size = new System.Drawing.Size(552, 501);
            this.transferToIpod1.TabIndex = 15;
            this.transferToIpod1.Visible = false;
            // 
            // pbxDownloadMusic
            // 
            this.pbxDownloadMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.pbxDownloadMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxDownloadMusic.Image = global::iPod_Manager.Properties.Resources.btnDownloadMusic1;
            this.pbxDownloadMusic.Location = new System.Drawing.Point(12, 341);
            this.pbxDownloadMusic.Name = "pbxDownloadMusic";
            this.pbxDownloadMusic.Size = new System.Drawing.Size(187, 42);
            this.pbxDownloadMusic.TabIndex = 70;
            this.pbxDownloadMusic.TabStop = false;
            this.pbxDownloadMusic.Click += new System.EventHandler(this.pbxDownloadMusic_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::iPod_Manager.Properties.Resources.backMain;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.pnlHome);
            this.Controls.Add(this.pnlIpodMusic);
            this.Controls.Add(this.pnlManageMusic);
            this.Controls.Add(this.pnlManageIpod);
            this.Controls.Add(this.createMusicControl1);
            this.Controls.Add(this.statusCtl);
            this.Controls.Add(this.wavToMp31);
            this.Controls.Add(this.deleteFromiPodControl1);
            this.Controls.Add(this.playMusicControl1);
            this.Controls.Add(this.transferFromIpod1);
            this.Controls.Add(this.settingsCtl);
            this.Controls.Add(this.ctlNormalizeFolder1);
            this.Controls.Add(this.ctlNormalizeMusic1);
            this.Controls.Add(this.transferToIpod1);
            this.Controls.Add(this.pbxManageMusicMnu);
            this.Controls.Add(this.pbxIpodMusicMnu);
            this.Controls.Add(this.pbxManageIpodMnu);
            this.Controls.Add(this.pbxIpodStatus);
            this.Controls.Add(this.pbxSettings);
            this.Controls.Add(this.pbxWizard);
            this.Controls.Add(this.pbxManageIpod);
            this.Controls.Add(this.pbxIpodMusic);
            this.Controls.Add(this.pbxPlayMusic);
            this.Controls.Add(this.pbxManageMusic);
            this.Controls.Add(this.pbxHome);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.pbxDownloadMusic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainMenu";
            this.Opacity = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ixverel Pod";
            this.Load += new System.EventHandler(this.MainMenu_Load);
            this.Shown += new System.EventHandler(this.MainMenu_Shown);
            this.Click += new System.EventHandler(this.MainMenu_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pbxHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageMusic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPlayMusic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIpodMusic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWizard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIpodStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageMusicMnu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIpodMusicMnu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManageIpodMnu)).EndInit();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlManageMusic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxNormalizeFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNormalizeMusic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxConvertToMP3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRipFromCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlManageMusic)).EndInit();
            this.pnlIpodMusic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxSyncFolderWithIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSyncIpodWithFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNormalizeIpodMusic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTransferMusicFromIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTransferMusicToIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlIpodMusic)).EndInit();
            this.pnlManageIpod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxRestoreIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFormatIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDeleteFromIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackupIpod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlManageIpod)).EndInit();
            this.pnlHome.ResumeLayout(false);
            this.pnlHome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIxverel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIxverelPod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDownloadMusic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxHome;
        private System.Windows.Forms.PictureBox pbxManageMusic;
        private System.Windows.Forms.PictureBox pbxPlayMusic;
        private System.Windows.Forms.PictureBox pbxIpodMusic;
        private System.Windows.Forms.PictureBox pbxManageIpod;
        private System.Windows.Forms.PictureBox pbxWizard;
        private System.Windows.Forms.PictureBox pbxSettings;
        private System.Windows.Forms.PictureBox pbxIpodStatus;
        private System.Windows.Forms.PictureBox pbxManageMusicMnu;
        private System.Windows.Forms.PictureBox pbxIpodMusicMnu;
        private System.Windows.Forms.PictureBox pbxManageIpodMnu;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fAQToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel pnlManageMusic;
        private System.Windows.Forms.PictureBox pbxTtlManageMusic;
        private System.Windows.Forms.PictureBox pbxRipFromCD;
        private System.Windows.Forms.PictureBox pbxConvertToMP3;
        private System.Windows.Forms.PictureBox pbxNormalizeFolder;
        private System.Windows.Forms.PictureBox pbxNormalizeMusic;
        private System.Windows.Forms.Panel pnlIpodMusic;
        private System.Windows.Forms.PictureBox pbxSyncIpodWithFolder;
        private System.Windows.Forms.PictureBox pbxNormalizeIpodMusic;
        private System.Windows.Forms.PictureBox pbxTransferMusicFromIpod;
        private System.Windows.Forms.PictureBox pbxTransferMusicToIpod;
        private System.Windows.Forms.PictureBox pbxTtlIpodMusic;
        private System.Windows.Forms.PictureBox pbxSyncFolderWithIpod;
        private System.Windows.Forms.Panel pnlManageIpod;
        private System.Windows.Forms.PictureBox pbxFormatIpod;
        private System.Windows.Forms.PictureBox pbxDeleteFromIpod;
        private System.Windows.Forms.PictureBox pbxBackupIpod;
        private System.Windows.Forms.PictureBox pbxTtlManageIpod;
        private PlayMusicControl playMusicControl1;
        private TransferToIpod transferToIpod1;
        private ctlNormalizeMusic ctlNormalizeMusic1;
        private ctlNormalizeFolder ctlNormalizeFolder1;
        private SettingsControl settingsCtl;
        private TransferFromIpod transferFromIpod1;
        private StatusControl statusCtl;
        private System.Windows.Forms.PictureBox pbxRestoreIpod;
        private DeleteFromiPodControl deleteFromiPodControl1;
        private WavToMp3 wavToMp31;
        private System.Windows.Forms.Timer timerCopyToIPod;
        private System.Windows.Forms.Panel pnlHome;
        private System.Windows.Forms.PictureBox pbxIxverelPod;
        private System.Windows.Forms.PictureBox pbxTitle;
        private System.Windows.Forms.PictureBox pbxIxverel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem1;
        private System.Windows.Forms.Timer timerSplashScreen;
        private CreateMusicControl createMusicControl1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pbxDownloadMusic;
    }
}
