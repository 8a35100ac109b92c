/*
 * A settings page with two groups of options. App-wide options are autostart on attach, its mode,
 * and suppressing the web site launch; they are kept as booleans in a SecureStorage file, read in
 * the Load handler and written back on every CheckedChanged. Per-player sync options live in the
 * public Settings object and are saved through SaveSettings. A caller assigns Settings, then calls
 * UpdateIPod, which checks the drive and enables or disables the player group. The enable and
 * disable methods marshal to the UI thread with BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iPod_Musictransfer;
using MusicPlayer;
using FileBrowser;
using HundredMilesSoftware.UltraID3Lib;
using MP3_Ripper;
using System.Media;
using CD_Ripper;

namespace iPod_Manager
{
    public class SettingsControl : BaseControl
    {
        /// <summary>
        /// Holds the keys AutoStartApp, AutoStartMode and WebsiteLaunch as boxed bools. The Load
        /// handler casts them back with (bool), so a stored value of another type throws
        /// InvalidCastException there.
        /// </summary>
        SecureStorage.Storage storage = new SecureStorage.Storage(true, "iPodManagerSettings.bin");

        string driveLetter;
        /// <summary>
        /// Set only while EnableSyncSettings copies Settings into the checkboxes on the UI thread.
        /// SaveSettings reads it to skip saving.
        /// </summary>
        bool loading;
        /// <summary>
        /// The sync handlers write to this without a null check, so it must be set before any sync
        /// box can change. The designer ticks checkBoxPCtoIPod before attaching its handler, so
        /// construction does not reach it.
        /// </summary>
        public iPodManagerSettings Settings;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelMain;
        private System.Windows.Forms.CheckBox checkBoxAutostart;
        private System.Windows.Forms.CheckBox checkBoxAutostartMode;
        private System.Windows.Forms.Label labelAutoSyncFolder;
        private System.Windows.Forms.CheckBox checkBoxAutoSync;
        private System.Windows.Forms.CheckBox checkBoxIPodToPC;
        private System.Windows.Forms.CheckBox checkBoxPCtoIPod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxiPodAutostart;
        public Glass.GlassButton glassButtonSelectFolder;
        private System.Windows.Forms.PictureBox pbxTtlIpodMusic;
        private System.Windows.Forms.CheckBox checkBoxWebsiteLaunch;

        public SettingsControl()
        {
            InitializeComponent();

        }
        private void SettingsControl_Load(object sender, EventArgs e)
        {
            if (storage.Contains("AutoStartApp"))
            {
                // This raises checkBoxAutostart_CheckedChanged, which writes the same value back
                // and sets the mode box's Enabled state.
                checkBoxAutostart.Checked = (bool)storage.LoadObject("AutoStartApp");
                if (checkBoxAutostart.Checked)
                {
                    checkBoxAutostartMode.Enabled = true;
                }
                // The mode is only read when AutoStartApp exists. Without it, both boxes keep
                // their designer defaults.
                if (storage.Contains("AutoStartMode"))
                {
                    checkBoxAutostartMode.Checked = (bool)storage.LoadObject("AutoStartMode");
                }
            }
            // Read whether or not the autostart keys exist. With no key, the box keeps its
            // unchecked designer default and nothing is saved.
            if (storage.Contains("WebsiteLaunch"))
                checkBoxWebsiteLaunch.Checked = (bool)storage.LoadObject("WebsiteLaunch");
        }

       
        /// <summary>
        /// Matches the parameterless signature of EnableSyncSettings and DisableSyncSettings so
        /// either can be queued with BeginInvoke.
        /// </summary>
        private delegate void emtyDelegate();
        private void EnableSyncSettings()
        {
            // Off the UI thread, the method re-posts itself with BeginInvoke and returns at once,
            // so the controls are only touched on the thread that owns them.
            if (!labelAutoSyncFolder.InvokeRequired)
            {
                // Assigning Checked raises CheckedChanged whenever the value changes, and those
                // handlers call SaveSettings. Setting loading first makes them skip Settings.Save,
                // so showing the player's values does not write them straight back.
                loading = true;
                checkBoxPCtoIPod.Checked = Settings.PC2IPod;
                checkBoxIPodToPC.Checked = Settings.IPod2PC;
                checkBoxAutoSync.Checked = Settings.AutoSync;
                checkBoxiPodAutostart.Checked = Settings.Autostart;
                labelAutoSyncFolder.Text = Settings.SyncFolder;
                checkBoxPCtoIPod.Enabled = true;
                checkBoxIPodToPC.Enabled = true;
                checkBoxAutoSync.Enabled = true;
                checkBoxiPodAutostart.Enabled = true;
                glassButtonSelectFolder.Enabled = true;
                loading = false;
            }
            else
            {
                // BeginInvoke queues the call and returns without waiting, so UpdateIPod can
                // return before the controls change. It needs the label's window handle to exist.
                labelAutoSyncFolder.BeginInvoke(new emtyDelegate(EnableSyncSettings));
            }
        }

        /// <summary>
        /// DriveLetter is a bare letter: "E" is checked as "E:\\". Settings must already hold the
        /// attached player's values, since EnableSyncSettings reads every field from it.
        /// </summary>
        public void UpdateIPod(string DriveLetter)
        {
            driveLetter = DriveLetter;
            
            // Only picks which state the controls show. Settings is not reloaded for the new
            // drive, so it must already match the player.
            if (Copier.CheckIPod(DriveLetter + ":\\"))
                EnableSyncSettings();
            else
                DisableSyncSettings();
               
        }
        private void DisableSyncSettings()
        {
            // Same thread rule as EnableSyncSettings. The checked states are left as they were,
            // only disabled.
            if (!labelAutoSyncFolder.InvokeRequired)
            {
                checkBoxPCtoIPod.Enabled = false;
                checkBoxIPodToPC.Enabled = false;
                checkBoxAutoSync.Enabled = false;
                glassButtonSelectFolder.Enabled = false;
                // The folder text comes back from Settings.SyncFolder on the next enable. No
                // Checked value changes here, so no save is triggered and loading is not needed.
                labelAutoSyncFolder.Text = "";
                checkBoxiPodAutostart.Enabled = false;
                
            }
            else
            {
                labelAutoSyncFolder.BeginInvoke(new emtyDelegate(DisableSyncSettings));
            }
        }

        private void checkBoxAutostart_CheckedChanged(object sender, EventArgs e)
        {
            storage.SaveObject("AutoStartApp", checkBoxAutostart.Checked);
            checkBoxAutostartMode.Enabled = checkBoxAutostart.Checked;
            // Unticking the app autostart also unticks the mode box, whose handler then stores
            // AutoStartMode as false. Ticking it keeps the earlier mode.
            checkBoxAutostartMode.Checked = checkBoxAutostart.Checked ? checkBoxAutostartMode.Checked : false;
        }

        private void checkBoxAutostartMode_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change: when Load restores the value, when the user clicks, and when
            // unticking autostart forces this box to false.
            storage.SaveObject("AutoStartMode", checkBoxAutostartMode.Checked);
        }

        private void checkBoxPCtoIPod_CheckedChanged(object sender, EventArgs e)
        {
            // Each sync handler copies one box into one Settings field, then asks SaveSettings to
            // persist it. During EnableSyncSettings the field gets the value it already held, and
            // the save is skipped.
            Settings.PC2IPod = checkBoxPCtoIPod.Checked;
            SaveSettings();
        }

        private void checkBoxIPodToPC_CheckedChanged(object sender, EventArgs e)
        {
            Settings.IPod2PC = checkBoxIPodToPC.Checked;
            SaveSettings();
        }
        private void checkBoxiPodAutostart_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Autostart = checkBoxiPodAutostart.Checked;
            SaveSettings();
        }
        private void checkBoxAutoSync_CheckedChanged(object sender, EventArgs e)
        {
            Settings.AutoSync = checkBoxAutoSync.Checked;
            SaveSettings();
        }

        private void glassButtonSelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Select the folder for AutoSync";
            // On cancel, the folder and the label stay unchanged.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Settings and the label are updated together so the label mirrors SyncFolder
                // until the next enable or disable.
                Settings.SyncFolder = fbd.SelectedPath;
                labelAutoSyncFolder.Text = fbd.SelectedPath;
                SaveSettings();
            }
        }
        /// <summary>
        /// Every sync checkbox and the folder picker save through here. While loading is set,
        /// nothing is written.
        /// </summary>
        private void SaveSettings()
        {
            if (!loading)
            {
                // Reached once per user change of a sync box or folder, so each click saves once.
                Settings.Save();
            }
        }

        private void checkBoxWebsiteLaunch_CheckedChanged(object sender, EventArgs e)
        {
            // The box reads "Do not launch...", so a stored true means the site is not opened.
            storage.SaveObject("WebsiteLaunch", checkBoxWebsiteLaunch.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control.Dispose also disposes the child controls added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several per-player controls are hidden here: both direction boxes, AutoSync, the folder
        /// label and button, and label2. EnableSyncSettings changes only Enabled, never Visible, so
        /// checkBoxiPodAutostart is the only visible box in that group. Each Checked default is set
        /// before its CheckedChanged handler is attached, so building the form raises no handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMain = new System.Windows.Forms.Label();
            this.checkBoxAutostart = new System.Windows.Forms.CheckBox();
            this.checkBoxAutostartMode = new System.Windows.Forms.CheckBox();
            this.labelAutoSyncFolder = new System.Windows.Forms.Label();
            this.checkBoxAutoSync = new System.Windows.Forms.CheckBox();
            this.checkBoxIPodToPC = new System.Windows.Forms.CheckBox();
            this.checkBoxPCtoIPod = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxiPodAutostart = new System.Windows.Forms.CheckBox();
            this.glassButtonSelectFolder = new Glass.GlassButton();
            this.pbxTtlIpodMusic = new System.Windows.Forms.PictureBox();
            this.checkBoxWebsiteLaunch = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlIpodMusic)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMain
            // 
            this.labelMain.AutoSize = true;
            this.labelMain.BackColor = System.Drawing.Color.Transparent;
            this.labelMain.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMain.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelMain.Location = new System.Drawing.Point(13, 106);
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size(243, 24);
            this.labelMain.TabIndex = 3;
            this.labelMain.Text = "iPod-Manager settings:";
            // 
            // checkBoxAutostart
            // 
            this.checkBoxAutostart.AutoSize = true;
            this.checkBoxAutostart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutostart.Location = new System.Drawing.Point(56, 157);
            this.checkBoxAutostart.Name = "checkBoxAutostart";
            this.checkBoxAutostart.Size = new System.Drawing.Size(352, 23);
            this.checkBoxAutostart.TabIndex = 4;
            this.checkBoxAutostart.Text = "Start the application when iPod is attached";
            this.checkBoxAutostart.UseVisualStyleBackColor = true;
            this.checkBoxAutostart.CheckedChanged += new System.EventHandler(this.checkBoxAutostart_CheckedChanged);
            // 
            // checkBoxAutostartMode
            // 
            this.checkBoxAutostartMode.AutoSize = true;
            this.checkBoxAutostartMode.Enabled = false;
            this.checkBoxAutostartMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutostartMode.Location = new System.Drawing.Point(101, 186);
            this.checkBoxAutostartMode.Name = "checkBoxAutostartMode";
            this.checkBoxAutostartMode.Size = new System.Drawing.Size(254, 23);
            this.checkBoxAutostartMode.TabIndex = 5;
            this.checkBoxAutostartMode.Text = "Only if configured on the iPod";
            this.checkBoxAutostartMode.UseVisualStyleBackColor = true;
            this.checkBoxAutostartMode.CheckedChanged += new System.EventHandler(this.checkBoxAutostartMode_CheckedChanged);
            // 
            // labelAutoSyncFolder
            // 
            this.labelAutoSyncFolder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAutoSyncFolder.Location = new System.Drawing.Point(178, 361);
            this.labelAutoSyncFolder.Name = "labelAutoSyncFolder";
            this.labelAutoSyncFolder.Size = new System.Drawing.Size(217, 15);
            this.labelAutoSyncFolder.TabIndex = 42;
            this.labelAutoSyncFolder.Text = "C:\\";
            this.labelAutoSyncFolder.Visible = false;
            // 
            // checkBoxAutoSync
            // 
            this.checkBoxAutoSync.AutoSize = true;
            this.checkBoxAutoSync.Enabled = false;
            this.checkBoxAutoSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAutoSync.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoSync.Location = new System.Drawing.Point(178, 343);
            this.checkBoxAutoSync.Name = "checkBoxAutoSync";
            this.checkBoxAutoSync.Size = new System.Drawing.Size(227, 18);
            this.checkBoxAutoSync.TabIndex = 41;
            this.checkBoxAutoSync.Text = "Automatic Sync following folder at Startup";
            this.checkBoxAutoSync.UseVisualStyleBackColor = true;
            this.checkBoxAutoSync.Visible = false;
            this.checkBoxAutoSync.CheckedChanged += new System.EventHandler(this.checkBoxAutoSync_CheckedChanged);
            // 
            // checkBoxIPodToPC
            // 
            this.checkBoxIPodToPC.AutoSize = true;
            this.checkBoxIPodToPC.Enabled = false;
            this.checkBoxIPodToPC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxIPodToPC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIPodToPC.Location = new System.Drawing.Point(63, 359);
            this.checkBoxIPodToPC.Name = "checkBoxIPodToPC";
            this.checkBoxIPodToPC.Size = new System.Drawing.Size(72, 18);
            this.checkBoxIPodToPC.TabIndex = 40;
            this.checkBoxIPodToPC.Text = "iPod -> PC";
            this.checkBoxIPodToPC.UseVisualStyleBackColor = true;
            this.checkBoxIPodToPC.Visible = false;
            this.checkBoxIPodToPC.CheckedChanged += new System.EventHandler(this.checkBoxIPodToPC_CheckedChanged);
            // 
            // checkBoxPCtoIPod
            // 
            this.checkBoxPCtoIPod.AutoSize = true;
            this.checkBoxPCtoIPod.Checked = true;
            this.checkBoxPCtoIPod.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPCtoIPod.Enabled = false;
            this.checkBoxPCtoIPod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxPCtoIPod.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPCtoIPod.Location = new System.Drawing.Point(63, 343);
            this.checkBoxPCtoIPod.Name = "checkBoxPCtoIPod";
            this.checkBoxPCtoIPod.Size = new System.Drawing.Size(72, 18);
            this.checkBoxPCtoIPod.TabIndex = 39;
            this.checkBoxPCtoIPod.Text = "PC -> iPod";
            this.checkBoxPCtoIPod.UseVisualStyleBackColor = true;
            this.checkBoxPCtoIPod.Visible = false;
            this.checkBoxPCtoIPod.CheckedChanged += new System.EventHandler(this.checkBoxPCtoIPod_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(13, 278);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(410, 24);
            this.label1.TabIndex = 43;
            this.label1.Text = "Settings on the currently attached iPod:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(36, 314);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 19);
            this.label2.TabIndex = 44;
            this.label2.Text = "Sync options:";
            this.label2.Visible = false;
            // 
            // checkBoxiPodAutostart
            // 
            this.checkBoxiPodAutostart.AutoSize = true;
            this.checkBoxiPodAutostart.Enabled = false;
            this.checkBoxiPodAutostart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxiPodAutostart.Location = new System.Drawing.Point(40, 314);
            this.checkBoxiPodAutostart.Name = "checkBoxiPodAutostart";
            this.checkBoxiPodAutostart.Size = new System.Drawing.Size(454, 23);
            this.checkBoxiPodAutostart.TabIndex = 45;
            this.checkBoxiPodAutostart.Text = "Autostart iPod-Manager when current iPod is connected";
            this.checkBoxiPodAutostart.UseVisualStyleBackColor = true;
            this.checkBoxiPodAutostart.CheckedChanged += new System.EventHandler(this.checkBoxiPodAutostart_CheckedChanged);
            // 
            // glassButtonSelectFolder
            // 
            this.glassButtonSelectFolder.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSelectFolder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonSelectFolder.CornerRadius = 15;
            this.glassButtonSelectFolder.Enabled = false;
            this.glassButtonSelectFolder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonSelectFolder.GlowColor = System.Drawing.Color.Red;
            this.glassButtonSelectFolder.Location = new System.Drawing.Point(407, 337);
            this.glassButtonSelectFolder.Name = "glassButtonSelectFolder";
            this.glassButtonSelectFolder.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSelectFolder.Size = new System.Drawing.Size(128, 27);
            this.glassButtonSelectFolder.TabIndex = 46;
            this.glassButtonSelectFolder.Text = "Select Folder";
            this.glassButtonSelectFolder.Visible = false;
            this.glassButtonSelectFolder.Click += new System.EventHandler(this.glassButtonSelectFolder_Click);
            // 
            // pbxTtlIpodMusic
            // 
            this.pbxTtlIpodMusic.Image = iPod_Manager.Properties.Resources.ttlSettings;
            this.pbxTtlIpodMusic.Location = new System.Drawing.Point(17, 3);
            this.pbxTtlIpodMusic.Name = "pbxTtlIpodMusic";
            this.pbxTtlIpodMusic.Size = new System.Drawing.Size(518, 78);
            this.pbxTtlIpodMusic.TabIndex = 47;
            this.pbxTtlIpodMusic.TabStop = false;
            // 
            // checkBoxWebsiteLaunch
            // 
            this.checkBoxWebsiteLaunch.AutoSize = true;
            this.checkBoxWebsiteLaunch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWebsiteLaunch.Location = new System.Drawing.Point(56, 224);
            this.checkBoxWebsiteLaunch.Name = "checkBoxWebsiteLaunch";
            this.checkBoxWebsiteLaunch.Size = new System.Drawing.Size(481, 23);
            this.checkBoxWebsiteLaunch.TabIndex = 48;
            this.checkBoxWebsiteLaunch.Text = "Do not launch Ixverel Pod web site when application starts";
            this.checkBoxWebsiteLaunch.UseVisualStyleBackColor = true;
            this.checkBoxWebsiteLaunch.CheckedChanged += new System.EventHandler(this.checkBoxWebsiteLaunch_CheckedChanged);
            // 
            // SettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(255, 194, 29);
            this.Controls.Add(this.checkBoxWebsiteLaunch);
            this.Controls.Add(this.pbxTtlIpodMusic);
            this.Controls.Add(this.glassButtonSelectFolder);
            this.Controls.Add(this.checkBoxiPodAutostart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelAutoSyncFolder);
            this.Controls.Add(this.checkBoxAutoSync);
            this.Controls.Add(this.checkBoxIPodToPC);
            this.Controls.Add(this.checkBoxPCtoIPod);
            this.Controls.Add(this.checkBoxAutostartMode);
            this.Controls.Add(this.checkBoxAutostart);
            this.Controls.Add(this.labelMain);
            this.Name = "SettingsControl";
            this.Load += new System.EventHandler(this.SettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxTtlIpodMusic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
