/*
 * Main window of a desktop music manager. It switches between feature screens, tracks a connected
 * device drive and moves music to and from that drive. When a device arrives, either through the
 * constructor argument at startup or later through the drive detector, it loads per-device
 * settings from the drive, opens a database copier and fills the two device track lists; removing
 * the device clears them and disables the device buttons. Copies to the device go through the
 * synchronized FilesToCopy queue: screens enqueue paths, a one-second timer starts a worker thread
 * that drains the queue, and the timer then saves the database and updates progress. The copying
 * and syncing flags coordinate the timer, the worker and folder sync, while isBusy, set by backup,
 * restore, sync and normalization, makes most click handlers do nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using System.IO;

namespace iPod_Manager
{
    public partial class MainMenu : Form
    {
        #region Globals
        /// <summary>
        /// Persistent store for the shared playlist, read once in the constructor under the key
        /// "Playlist" and written back after ripped files are added.
        /// </summary>
        SecureStorage.Storage storage = new SecureStorage.Storage(true, "iPodManagerLibrary.bin");
        /// <summary>
        /// A single playlist instance is handed to the play, transfer and both normalize screens,
        /// so a file added here shows up in all of them.
        /// </summary>
        MusicLibrary playlist;
        /// <summary>
        /// Rebuilt by FillIpodMusicLists on each refresh with sortingMode; its order decides the
        /// order of rows in both device list views.
        /// </summary>
        MusicLibrary iPodLibrary = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
        Dolinay.DriveDetector driveDetector;
        iPodManagerSettings settings;
        /// <summary>
        /// A single drive letter with no colon or backslash, for example "E"; paths are built as
        /// driveLetter + ":\\...". The constructor sets it only when a device was detected.
        /// </summary>
        String driveLetter;
        /// <summary>
        /// Holds the most recent backup or restore thread; a new click overwrites it without
        /// waiting for the previous one.
        /// </summary>
        Thread backupThread;
        /// <summary>
        /// Set true after a device is loaded and false on its removal; the sync, normalize, backup,
        /// restore and format actions refuse to run while it is false.
        /// </summary>
        public bool blIpodConnected;
        /// <summary>
        /// Becomes true only when the splash timer fires; MainMenu_Shown reads it to keep the form
        /// hidden until then.
        /// </summary>
        public bool blSplashShown = false;
        private MusicLibrary.SortingMode sortingMode = MusicLibrary.SortingMode.ArtistTitleSorting;
        /// <summary>
        /// Synchronized wrapper, because the UI thread enqueues paths while the copy worker thread
        /// peeks at and dequeues them.
        /// </summary>
        public Queue FilesToCopy = Queue.Synchronized(new Queue());
        /// <summary>
        /// True while a copy worker or a sync owns the copier; set by CopyToIPod and SyncThread,
        /// and cleared by the timer after a batch or at the end of a sync.
        /// </summary>
        bool copying = false;
        /// <summary>
        /// True only during SyncThread; it keeps the timer from finishing a batch and keeps
        /// OnFileCopiedToIPod from touching the transfer progress.
        /// </summary>
        bool syncing = false;
        /// <summary>
        /// Recreated on every FillIpodMusicLists call, so it is null until a device has been loaded
        /// once.
        /// </summary>
        iPod_Musictransfer.Copier copier;
        /// <summary>
        /// Progress callback signature handed to the copier's Backup and Restore, which report a
        /// percentage through SetStatus.
        /// </summary>
        private delegate void SetStatusDelegate(Double Status);
        /// <summary>
        /// Set by backup, restore, sync and normalization; while it is true, most click handlers
        /// return without doing anything.
        /// </summary>
        private bool isBusy = false;
        private SplashScreen splashScreen;
        /// <summary>
        /// Device identifier read by GetFirewireID and passed to each new copier.
        /// </summary>
        string strFWID;

        /// <summary>
        /// Arguments for SyncThread: path is the PC folder, and Sync2Folder picks the direction.
        /// True copies device tracks into the folder; false makes the device match the folder.
        /// </summary>
        struct SyncSettings
        {
			public string path;
			public bool Sync2Folder;
        }
		#endregion
		#region Delegates
		/// <summary>
		/// Parameterless delegate used to marshal Disable, Enable and FillIpodMusicLists onto the
		/// UI thread.
		/// </summary>
		delegate void emtyDelegate();
		#endregion

		/// <summary>
		/// DetectedDriveLetter is either the drive letter of a device found at startup, or "NO" or
		/// null when none was found.
		/// </summary>
		public MainMenu(string DetectedDriveLetter)
        {
            InitializeComponent();
            // The splash is shown and painted by DoEvents before the slow device loading below;
            // the form itself starts at opacity 0 and is revealed by the splash timer.
            splashScreen = new SplashScreen();
            splashScreen.Visible = true;
            Application.DoEvents();

            // Loads the startup device the same way driveDetector_DeviceArrived does, but without
            // the status panel; the form stays disabled while the lists fill.
            if (DetectedDriveLetter != "NO" && DetectedDriveLetter != null)
            {
                this.Disable();
                this.driveLetter = DetectedDriveLetter;
                this.createMusicControl1.DriveLetter = this.driveLetter;
                LoadSettings();
                
                // Must run before FillIpodMusicLists, which passes strFWID to the new copier.
                strFWID = GetFirewireID(DetectedDriveLetter);
                
                FillIpodMusicLists();
                EnableIpodConnectedButtons();
                this.settingsCtl.Settings = this.settings;
                this.settingsCtl.UpdateIPod(this.driveLetter);
                ToggleIpodConnectedImage();
                blIpodConnected = true;
                
                this.Enable();
                
                
            }

            // Falls back to an empty artist/title sorted library when nothing has been stored yet.
            if (this.storage.Contains("Playlist") == true)
            {
                this.playlist = (MusicLibrary)this.storage.LoadObject("Playlist");
            }
            else
            {
                this.playlist = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
            }
            this.DoubleBuffered = true;
            // The same instance goes to all four screens, so assigning a new object to
            // this.playlist later would not update them.
            this.playMusicControl1.Playlist = this.playlist;
            this.transferToIpod1.Playlist = this.playlist;
            this.ctlNormalizeFolder1.Playlist = this.playlist;
            this.ctlNormalizeMusic1.Playlist = this.playlist;
            this.transferToIpod1.CopyToIPod += new EventHandler(this.AddFilesToIPod);
            this.createMusicControl1.AddRippedFilesToLibrary += new EventHandler(this.AddRippedFilesToLibrary);
            this.createMusicControl1.AddRippedFilesToIPod += new EventHandler(this.AddRippedFilesToIPod);
            // The delete and copy-from buttons live inside child controls, but their clicks are
            // handled here, where the copier and the device lists are kept.
            this.deleteFromiPodControl1.glassButtonDeleteFromIPod.Click +=new EventHandler(DeleteFromiPod);
            this.transferFromIpod1.glassButtonCopyFromIPod.Click += new EventHandler(CopyFromiPod);
            // Created last; WndProc forwards window messages to it only once this field is set.
            this.driveDetector = new Dolinay.DriveDetector(this, "lock");
            this.driveDetector.DeviceArrived += new Dolinay.DriveDetectorEventHandler(driveDetector_DeviceArrived);
            this.driveDetector.DeviceRemoved += new Dolinay.DriveDetectorEventHandler(driveDetector_DeviceRemoved);
            this.driveDetector.QueryRemove += new Dolinay.DriveDetectorEventHandler(driveDetector_QueryRemove);
            
        }

        private void MainMenu_Load(object sender, EventArgs e)
        {
            // Backup and Restore show the status panel from their own threads, so its windows are
            // made here, on the UI thread, for their calls to be handed to.
            this.statusCtl.Show();
            this.statusCtl.Hide();
        }
        

        #region Settings Handling
        /// <summary>
        /// Settings.ipm lives in the root of the device drive, so each device carries its own
        /// settings.
        /// </summary>
        private void LoadSettings()
        {
            Stream myStream = null;
            try
            {
                myStream = File.OpenRead(this.driveLetter + @":\Settings.ipm");
                XmlSerializer mySerializer = new XmlSerializer(typeof(iPodManagerSettings));
                this.settings = (iPodManagerSettings)mySerializer.Deserialize(myStream);
                myStream.Close();
                FileInfo fi = new FileInfo(this.driveLetter + @":\Settings.ipm");
                // The file is left read-only after a successful read; SaveSettings clears this
                // flag before replacing the file.
                fi.IsReadOnly = true;
            }
            catch
            {
                // Any failure, such as a missing file, malformed XML or no drive letter, yields
                // default settings instead of an error.
                this.settings = new iPodManagerSettings();
            }
            finally
            {
                if (myStream != null)
                    myStream.Close();
            }
            // Each load creates a new settings object, so exactly one handler is subscribed to it;
            // saves requested by the settings screen come back through settings_SaveRequest.
            this.settings.SaveRequest += new EventHandler(settings_SaveRequest);
        }

        private void settings_SaveRequest(object sender, EventArgs e)
        {
            this.SaveSettings();
        }

        /// <summary>
        /// Rewrites Settings.ipm on the device from the current settings object. On failure a
        /// message is shown, and if the delete step had already run, the old file is gone.
        /// </summary>
        private void SaveSettings()
        {
            Stream myStream = null;
            try
            {
                FileInfo fi = null;
                // An existing file is made writable and deleted first, because LoadSettings marked
                // it read-only.
                if (File.Exists(this.driveLetter + @":\Settings.ipm") == true)
                {
                    fi = new FileInfo(this.driveLetter + @":\Settings.ipm");
                    fi.IsReadOnly = false;
                    File.Delete(this.driveLetter + @":\Settings.ipm");
                }
                myStream = File.Create(this.driveLetter + @":\Settings.ipm");
                XmlSerializer mySerializer = new XmlSerializer(typeof(iPodManagerSettings));
                mySerializer.Serialize(myStream, this.settings);
                myStream.Close();
                // Read-only is restored only if a file existed before; a first save leaves the new
                // file writable until the next LoadSettings.
                if (fi != null)
                    fi.IsReadOnly = true;               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving settings: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myStream != null)
                    myStream.Close();
            }
        }
        #endregion

        #region DriveClass Event Handlers
        /// <summary>
        /// Called through WndProc when a drive appears; runs the same loading steps as the
        /// constructor, with the status panel showing a message while the lists fill.
        /// </summary>
        private void driveDetector_DeviceArrived(object sender, Dolinay.DriveDetectorEventArgs e)
        {
            // Asks the detector to deliver QueryRemove for this drive; the handler below always
            // lets the removal proceed.
            e.HookQueryRemove = true;
            // Drives that CheckIPod does not recognize are ignored, and the current device stays
            // selected.
            if (iPod_Musictransfer.Copier.CheckIPod(e.Drive[0]+":\\") == true)
            {
                this.ShowStatusDialog("Loading iPod Music List. Please Wait...");
                this.statusCtl.SetNonStatusMessage("Loading iPod Music List. Please Wait...");

                this.Disable();
                // Only the first character of the reported drive is kept; for example "F:\\"
                // becomes "F".
                this.driveLetter = e.Drive[0].ToString();
                this.createMusicControl1.DriveLetter = this.driveLetter;
                LoadSettings();

                strFWID = GetFirewireID(this.driveLetter);

                FillIpodMusicLists();

                EnableIpodConnectedButtons();

                this.settingsCtl.Settings = this.settings;
                this.settingsCtl.UpdateIPod(this.driveLetter);
                ToggleIpodConnectedImage();
                blIpodConnected = true;
                // Hides the status panel once loading is done; errors in FillIpodMusicLists are
                // reported by its own message box, and loading still completes.
                this.statusCtl.Visible = false;
                this.Enable();
            }
        }

        /// <summary>
        /// Ignores DriveLetter and looks the device up by its USB description. From the returned
        /// instance ID it takes the 16 characters that end two characters before the end; for an ID
        /// of length 40 that is characters 22 to 37. An ID shorter than 18 characters makes
        /// Substring throw.
        /// </summary>
        string GetFirewireID(string DriveLetter)
        {
            string text = USBLib.USB.GetInstanceIDByDesc("Apple iPod USB Device");
            return text.Substring(text.Length - 18, 16);
        }

        /// <summary>
        /// Opens a fresh copier on the device database, rebuilds iPodLibrary from its track list,
        /// and fills the transfer-from and delete list views with one row per track. Any exception
        /// is shown in a message box and ends the refresh at that point.
        /// </summary>
        private void FillIpodMusicLists()
        {
            try
            {
                copier = new iPod_Musictransfer.Copier(this.driveLetter, this.strFWID);
                this.iPodLibrary = new MusicLibrary(this.sortingMode);
                ListViewItem[] items = new ListViewItem[this.copier.DataBase.TrackList.Tracks.Count];
                ListViewItem[] items2 = new ListViewItem[this.copier.DataBase.TrackList.Tracks.Count];

                int i = 0;
                foreach (iTunesDB.iTunesTrackItem Track in this.copier.DataBase.TrackList.Tracks)
                {
                    // ID records the track's position in the database track list. CopyFromiPod
                    // passes it to CopyToPC, so the lists must be refilled after any change to the
                    // database.
                    MusicFile f = new MusicFile(Track.Location, Track.Title);
                    f.Artist = Track.Artist;
                    f.Album = Track.Album;
                    f.Bitrate = Track.Bitrate;
                    f.Genre = Track.Genre;
                    f.Length = Track.Length;
                    f.Typ = Track.Typ.ToString();
                    f.ID = i;
                    // Tag keeps the database track so that DeleteFromiPod can find it again by its
                    // ID.
                    f.Tag = Track;
                    i++;
                    this.iPodLibrary.AddFile(f);
                }

                i = 0;

                // Rows follow the library's sorted order, not the database order, which is why
                // each row carries its MusicFile and ID.
                foreach (MusicFile f in this.iPodLibrary.Files)
                {
                    ListViewItem item = new ListViewItem(f.Artist);
                    // Two separate items per track, because a ListViewItem can belong to only one
                    // ListView at a time.
                    ListViewItem item2 = new ListViewItem(f.Artist);
                    item.SubItems.Add(f.Title);
                    item.SubItems.Add(f.Album);
                    item.SubItems.Add(f.Genre);
                    item2.SubItems.Add(f.Title);
                    item2.SubItems.Add(f.Album);
                    item2.SubItems.Add(f.Genre);
                    // Length is in milliseconds. Example: 245000 ms gives 245 s, or 4 minutes and
                    // 5 seconds; "{0,2}" pads 5 to " 5", the space becomes a zero, and the cell
                    // shows "4:05".
                    TimeSpan length = new TimeSpan(0, 0, f.Length / 1000);
                    item.SubItems.Add(length.Minutes + ":" + String.Format("{0,2}", length.Seconds).Replace(" ", "0"));
                    item.SubItems.Add(f.Bitrate.ToString());
                    item.SubItems.Add(f.Typ);
                    item.Tag = f;
                    item2.SubItems.Add(length.Minutes + ":" + String.Format("{0,2}", length.Seconds).Replace(" ", "0"));
                    item2.SubItems.Add(f.Bitrate.ToString());
                    item2.SubItems.Add(f.Typ);
                    item2.Tag = f;
                    items[i] = item;
                    items2[i] = item2;
                    i++;
                }

                // Clearing before AddRange keeps rows from an earlier device or an earlier refresh
                // from piling up.
                this.transferFromIpod1.listViewIPod.Items.Clear();
                this.deleteFromiPodControl1.listViewIPod.Items.Clear();
                this.transferFromIpod1.listViewIPod.Items.AddRange(items);
                this.deleteFromiPodControl1.listViewIPod.Items.AddRange(items2);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading iPod-Library: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables the three device action buttons inside the child screens;
        /// DisableIpodConnectedButtons is its counterpart on removal.
        /// </summary>
        private void EnableIpodConnectedButtons()
        {
            this.transferToIpod1.glassButtonCopyToIPod.Enabled = true;
            this.transferFromIpod1.glassButtonCopyFromIPod.Enabled = true;
            this.deleteFromiPodControl1.glassButtonDeleteFromIPod.Enabled = true;
        }

        private void DisableIpodConnectedButtons()
        {
            this.transferToIpod1.glassButtonCopyToIPod.Enabled = false;
            this.transferFromIpod1.glassButtonCopyFromIPod.Enabled = false;
            this.deleteFromiPodControl1.glassButtonDeleteFromIPod.Enabled = false;
        }

        private void driveDetector_DeviceRemoved(object sender, Dolinay.DriveDetectorEventArgs e)
        {
            // Only the current device's removal matters, and other drives leaving are ignored. The
            // letter itself is kept, so ToggleIpodConnectedImage then finds no device there and
            // shows the disconnected image.
            if (e.Drive[0].ToString() == this.driveLetter)
            {
                this.driveLetter = e.Drive[0].ToString();
                DisableIpodConnectedButtons();
                this.transferFromIpod1.listViewIPod.Items.Clear();
                this.deleteFromiPodControl1.listViewIPod.Items.Clear();
                ToggleIpodConnectedImage();
                this.settingsCtl.UpdateIPod(this.driveLetter);
                blIpodConnected = false;
                // "NO" is the same no-device value the constructor accepts.
                this.createMusicControl1.DriveLetter = "NO";
            }
        }

        private void driveDetector_QueryRemove(object sender, Dolinay.DriveDetectorEventArgs e)
        {
            // Always lets the removal proceed.
            e.Cancel = false;
        }
        #endregion

        #region Form Events
        protected override void WndProc(ref Message m)
        {
            // The base form handles the message first; the detector then inspects the same message
            // for drive arrival and removal notices. The null check covers messages that arrive
            // before the constructor creates the detector.
            base.WndProc(ref m);
            if (this.driveDetector != null)
                this.driveDetector.WndProc(ref m);
        }

        /// <summary>
        /// Resets every navigation button to its off image and hides every content panel and
        /// screen. Each navigation handler calls it and then turns on only its own button and
        /// panel; the status panel and the menu images are not touched here.
        /// </summary>
        private void DeactivateAllButtons()
        {
            this.pbxHome.Image = global::iPod_Manager.Properties.Resources.btnHomeOff;
            this.pbxManageMusic.Image = global::iPod_Manager.Properties.Resources.btnManageMusicOff;
            this.pbxPlayMusic.Image = global::iPod_Manager.Properties.Resources.btnPlayMusicOff;
            this.pbxIpodMusic.Image = global::iPod_Manager.Properties.Resources.btnIpodMusicOff;
            this.pbxManageIpod.Image = global::iPod_Manager.Properties.Resources.btnManageIpodOff;
            this.pbxWizard.Image = global::iPod_Manager.Properties.Resources.btnWizardOff;
            this.pbxSettings.Image = global::iPod_Manager.Properties.Resources.btnSettingsOff;
            this.pnlHome.Visible = false;
            this.pnlManageMusic.Visible = false;
            this.pnlManageIpod.Visible = false;
            this.pnlIpodMusic.Visible = false;
            this.playMusicControl1.Visible = false;
            this.transferToIpod1.Visible = false;
            this.ctlNormalizeMusic1.Visible = false;
            this.settingsCtl.Visible = false;
            this.ctlNormalizeFolder1.Visible = false;
            this.transferFromIpod1.Visible = false;
            this.deleteFromiPodControl1.Visible = false;
            this.wavToMp31.Visible = false;
            this.createMusicControl1.Visible = false;
        }
        /// <summary>
        /// Hides the three drop-down menu images without changing which panel is shown.
        /// </summary>
        private void HideAllMenus()
        {
            this.pbxManageMusicMnu.Visible = false;
            this.pbxIpodMusicMnu.Visible = false;
            this.pbxManageIpodMnu.Visible = false;
        }
        #endregion

        #region HomeButtons
        private void pbxHome_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.DeactivateAllButtons();
                this.HideAllMenus();
                this.pnlHome.Visible = true;
                this.pbxHome.Image = global::iPod_Manager.Properties.Resources.btnHomeOn;
            }
        }

        /// <summary>
        /// A second click while this menu is open closes the menu image, and the panel stays
        /// visible either way. The other two menus are hidden one by one instead of through
        /// HideAllMenus, so this menu's state can be toggled.
        /// </summary>
        private void pbxManageMusic_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.DeactivateAllButtons();
                this.pbxIpodMusicMnu.Visible = false;
                this.pbxManageIpodMnu.Visible = false;
                this.pbxManageMusic.Image = global::iPod_Manager.Properties.Resources.btnManageMusicOn;
                this.pnlManageMusic.Visible = true;
                if (!this.pbxManageMusicMnu.Visible)
                {
                    this.pbxManageMusicMnu.Visible = true;
                }
                else
                {
                    this.pbxManageMusicMnu.Visible = false;
                }
            }
        }

        private void pbxPlayMusic_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.HideAllMenus();
                this.DeactivateAllButtons();
                this.pbxPlayMusic.Image = global::iPod_Manager.Properties.Resources.btnPlayMusicOn;
                this.playMusicControl1.Visible = true;
                // Refreshes the player screen so that files added to the shared playlist since the
                // last visit appear.
                this.playMusicControl1.Actualize();
            }
        }

        /// <summary>
        /// Same toggle pattern as pbxManageMusic_Click, for the device music menu.
        /// </summary>
        private void pbxIpodMusic_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.DeactivateAllButtons();
                this.pbxManageMusicMnu.Visible = false;
                this.pbxManageIpodMnu.Visible = false;
                this.pbxIpodMusic.Image = global::iPod_Manager.Properties.Resources.btnIpodMusicOn;
                this.pnlIpodMusic.Visible = true;
                if (!this.pbxIpodMusicMnu.Visible)
                {
                    this.pbxIpodMusicMnu.Visible = true;
                }
                else
                {
                    this.pbxIpodMusicMnu.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same toggle pattern, for the device management menu.
        /// </summary>
        private void pbxManageIpod_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.DeactivateAllButtons();
                this.pbxManageMusicMnu.Visible = false;
                this.pbxIpodMusicMnu.Visible = false;
                this.pbxManageIpod.Image = global::iPod_Manager.Properties.Resources.btnManageIpodOn;
                this.pnlManageIpod.Visible = true;
                if (!this.pbxManageIpodMnu.Visible)
                {
                    this.pbxManageIpodMnu.Visible = true;
                }
                else
                {
                    this.pbxManageIpodMnu.Visible = false;
                }
            }
        }

        /// <summary>
        /// The wizard button is hidden in the designer; this handler only switches button images
        /// and shows no screen.
        /// </summary>
        private void pbxWizard_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.HideAllMenus();
                this.DeactivateAllButtons();
                this.pbxWizard.Image = global::iPod_Manager.Properties.Resources.btnWizardOn;
            }
        }

        private void pbxSettings_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.HideAllMenus();
                this.DeactivateAllButtons();
                this.pbxSettings.Image = global::iPod_Manager.Properties.Resources.btnSettingsOn;
            }
            // This line is outside the isBusy check, so the settings screen is shown even while a
            // long operation runs; in that case the other panels are not reset first.
            this.settingsCtl.Visible = true;
        }

        /// <summary>
        /// Clicking an empty part of the form closes any open drop-down menu.
        /// </summary>
        private void MainMenu_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                this.HideAllMenus();
            }
        }
        #endregion

        #region ManageMusicButtons
        private void pbxRipFromCD_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                createMusicControl1.Visible = true;
            }
        }

        private void pbxConvertToMP3_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                this.wavToMp31.Visible = true;
            }
        }

        private void pbxNormalizeMusic_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                this.ctlNormalizeMusic1.Visible = true;
            }
        }

        private void pbxNormalizeFolder_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                this.ctlNormalizeFolder1.Visible = true;
            }
        }
        #endregion

        #region iPodMusicButtons
        private void pbxTransferMusicToIpod_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                this.transferToIpod1.Visible = true;
            }
        }

        private void pbxTransferMusicFromIpod_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                this.transferFromIpod1.Visible = true;
            }
        }

        /// <summary>
        /// NormalizeIpod runs on the UI thread and blocks until it is done; the window stays
        /// responsive only through its DoEvents calls.
        /// </summary>
        private void pbxNormalizeIpodMusic_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {
                    // The default button is No, so pressing Enter cancels.
                    DialogResult dr = MessageBox.Show("This process can take a long time depending on the size of your iPod music library\nand it cannot be stopped once started. Are you sure you wish to proceed?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                        NormalizeIpod();
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Sync2Ipod deletes device tracks that are missing from the folder, so the user confirms
        /// after picking the folder.
        /// </summary>
        private void pbxSyncIpodWithFolder_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    DialogResult dr;
                    fbd.Description = "Select the folder to sync:";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        dr = MessageBox.Show("This function will erase all media on your iPod and replace it with all media\npresent in the specified folder. Are you sure you wish to perform this function?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.Yes)
                            Sync2Ipod(fbd.SelectedPath);
                    }
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Copying into the folder removes nothing, so no confirmation is asked.
        /// </summary>
        private void pbxSyncFolderWithIpod_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "Select the folder to sync:";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        Sync2Folder(fbd.SelectedPath);
                    }
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        #region ManageIpodButtons
        /// <summary>
        /// The backup runs on its own lowest-priority thread, with the chosen file name as its
        /// argument; Backup repeats the busy and connection checks on that thread.
        /// </summary>
        private void pbxBackupIpod_Click_1(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {

                    SaveFileDialog fbd = new SaveFileDialog();
                    fbd.Filter = "iPod-Backup (*.iPod)|*.iPod";
                    fbd.FileName = "iPodBackup.iPod";
                    fbd.DefaultExt = ".iPod";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        backupThread = new Thread(new ParameterizedThreadStart(Backup));
                        backupThread.Priority = ThreadPriority.Lowest;
                        backupThread.Start(fbd.FileName);

                    }
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void pbxDeleteFromIpod_Click_1(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                HideAllMenus();
                DeactivateAllButtons();
                this.deleteFromiPodControl1.Visible = true;
            }
        }

        /// <summary>
        /// Formatting runs synchronously on the UI thread, and the lists are then refilled from the
        /// new database. Errors from either step are shown in one message box.
        /// </summary>
        private void pbxFormatIpod_Click_1(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {
                    try
                    {
                        iPod_Musictransfer.Copier.FormatIPod(this.Handle, this.driveLetter, true);
                        FillIpodMusicLists();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error during formating: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }                
            }
        }
        #endregion

        #region WizardButtons
        #endregion
        #region SettingsButtons
        #endregion
        /// <summary>
        /// Checks the current drive letter rather than blIpodConnected, so the image shows what
        /// CheckIPod finds at that drive right now.
        /// </summary>
        private void ToggleIpodConnectedImage()
        {
            if (iPod_Musictransfer.Copier.CheckIPod(this.driveLetter + ":\\") == true)
                this.pbxIpodStatus.Image = global::iPod_Manager.Properties.Resources.IpodConnected;
            else
                this.pbxIpodStatus.Image = global::iPod_Manager.Properties.Resources.IpodDisconnected;

        }
        #region Copy To iPod
        /// <summary>
        /// Moves all paths queued by the transfer screen into the shared queue; the timer's next
        /// tick starts the copy worker. The progress maximum becomes the whole queue length,
        /// including files still pending from earlier batches.
        /// </summary>
        private void AddFilesToIPod(object sender, EventArgs e)
        {
            while (this.transferToIpod1.FilesToCopyToIPod.Count>0)
                this.FilesToCopy.Enqueue(this.transferToIpod1.FilesToCopyToIPod.Dequeue());
            this.transferToIpod1.prbProgress.Maximum = this.FilesToCopy.Count;
        }

        /// <summary>
        /// The rip wizard's files for the iPod join the queue the copy timer drains.
        /// </summary>
        private void AddRippedFilesToIPod(object sender, EventArgs e)
        {
            // Enqueues the same RippedFiles list that AddRippedFilesToLibrary reads.
            foreach (string path in this.createMusicControl1.RippedFiles)
                this.FilesToCopy.Enqueue(path);
            this.transferToIpod1.prbProgress.Maximum = this.FilesToCopy.Count;
        }

        /// <summary>
        /// The rip wizard's files join the shared playlist, saved as the other screens save it.
        /// </summary>
        private void AddRippedFilesToLibrary(object sender, EventArgs e)
        {
            foreach (string path in this.createMusicControl1.RippedFiles)
            {
                try
                {
                    MP3_Ripper.Tagger tag = new MP3_Ripper.Tagger(path);
                    // Falls back to the file name without its extension when the tag has no title;
                    // only the first performer and the first genre are kept.
                    MusicFile m = new MusicFile(path, String.IsNullOrEmpty(tag.Tag.Title) ? System.IO.Path.GetFileNameWithoutExtension(path) : tag.Tag.Title);
                    m.Album = tag.Tag.Album;
                    m.Artist = tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "";
                    m.Genre = tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "";
                    // Records whether the tag reports a variable bitrate.
                    m.Typ = tag.IsVBR ? "MP3_VBR" : "MP3_CBR";
                    this.playlist.AddFile(m);
                }
                catch
                {
                    // A file whose tag cannot be read is skipped with a message, and the remaining
                    // files are still added.
                    MessageBox.Show("MP3 File " + path + " not added to playlist, it appears to be corrupt.", "Error adding to playlist", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // Saved once after the whole loop, so one failed file does not stop the others from
            // being stored.
            this.storage.SaveObject("Playlist", this.playlist);
            this.playMusicControl1.Actualize();
        }

        /// <summary>
        /// Updates the transfer progress bar and label from the queue size. When all files are done
        /// and the copy worker has finished (the timer has saved the database), it reloads the
        /// device lists and re-enables the copy button. It does nothing during a sync.
        /// </summary>
        private void OnFileCopiedToIPod(object sender, System.EventArgs e)
        {
            if (syncing == false)
            {
                // Example: with Maximum 5, a bar at 0 or 5 is first set to 1 before the real value
                // is written below.
                if (this.transferToIpod1.prbProgress.Value == 0 | this.transferToIpod1.prbProgress.Value == this.transferToIpod1.prbProgress.Maximum)
                    this.transferToIpod1.prbProgress.Value = 1;
                // The done count is Maximum minus what is still queued; with Maximum 5 and 2 files
                // queued, the bar shows 3 and the label "3/5". The head file stays queued while it
                // copies, because the worker dequeues it only afterwards.
                this.transferToIpod1.prbProgress.Value = this.transferToIpod1.prbProgress.Maximum - this.FilesToCopy.Count;
                this.transferToIpod1.lblStatus.Text = (this.transferToIpod1.prbProgress.Maximum - this.FilesToCopy.Count) + "/" + this.transferToIpod1.prbProgress.Maximum;
                // Both conditions matter. The queue is already empty while the last file is still
                // copying, and copying is cleared only by the timer after the database has been
                // saved.
                if (this.transferToIpod1.prbProgress.Value == this.transferToIpod1.prbProgress.Maximum && this.copying == false)
                {
                    this.transferToIpod1.lblStatus.Text = "Done";
                    this.FillIpodMusicLists();
                    this.transferToIpod1.glassButtonCopyToIPod.Enabled = true;
                }
            }
        }
        #endregion
        #region Context Menus
        /// <summary>
        /// Turns the click position into a menu entry. y is the form's top on screen plus the menu
        /// image's top plus 30, and each entry is a 40-pixel band below it: up to y+40 transfer to
        /// the device, y+80 transfer from it, y+120 normalize, y+160 sync folder with device, and
        /// anything lower sync device with folder. Example: a form at Y 100 and a menu at 237 give
        /// y = 367, so a click at screen Y 420, between 407 and 447, opens the transfer-from
        /// screen.
        /// </summary>
        private void pbxIpodMusicMnu_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                // For a top-level form, both Location and MousePosition are screen coordinates, so
                // the bands move with the window.
                Point p = this.Location;
                int y = p.Y + this.pbxIpodMusicMnu.Location.Y + 30;
                if (Control.MousePosition.Y <= y + 40)
                {
                    this.HideAllMenus();
                    this.DeactivateAllButtons();
                    this.transferToIpod1.Visible = true;
                    return;
                }
                if (Control.MousePosition.Y > y + 40)
                {
                    if (Control.MousePosition.Y <= y + 80)
                    {
                        this.HideAllMenus();
                        this.DeactivateAllButtons();
                        this.transferFromIpod1.Visible = true;
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 80)
                {
                    if (Control.MousePosition.Y <= y + 120)
                    {
                        pbxNormalizeIpodMusic_Click(this, e);
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 120)
                {
                    if (Control.MousePosition.Y <= y + 160)
                    {
                        pbxSyncFolderWithIpod_Click(this, e);
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 160)
                {
                    pbxSyncIpodWithFolder_Click(this, e);
                    return;
                }
            }
        }

        /// <summary>
        /// Same banding as pbxIpodMusicMnu_Click with four entries: rip from CD, convert to MP3,
        /// normalize files, and everything below y+120 normalize folder.
        /// </summary>
        private void pbxManageMusicMnu_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                Point p = this.Location;
                int y = p.Y + this.pbxManageMusicMnu.Location.Y + 30;
                if (Control.MousePosition.Y <= y + 40)
                {
                    this.HideAllMenus();
                    this.DeactivateAllButtons();
                    this.createMusicControl1.Visible = true;
                    return;
                }
                if (Control.MousePosition.Y > y + 40)
                {
                    if (Control.MousePosition.Y <= y + 80)
                    {
                        this.HideAllMenus();
                        this.DeactivateAllButtons();
                        this.wavToMp31.Visible = true;
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 80)
                {
                    if (Control.MousePosition.Y <= y + 120)
                    {
                        this.HideAllMenus();
                        this.DeactivateAllButtons();
                        this.ctlNormalizeMusic1.Visible = true;
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 120)
                { 
                        this.HideAllMenus();
                        this.DeactivateAllButtons();
                        this.ctlNormalizeFolder1.Visible = true;
                        return;
                }
            }
        }



        /// <summary>
        /// Same banding with four entries: backup, restore, delete songs, and everything below
        /// y+120 format. Backup, restore and format go through their button handlers, so those
        /// handlers' busy and connection checks apply.
        /// </summary>
        private void pbxManageIpodMnu_Click(object sender, EventArgs e)
        {         
            if (!isBusy)
            {  
                Point p = this.Location;
                int y = p.Y + this.pbxManageIpodMnu.Location.Y + 30;
                if (Control.MousePosition.Y <= y + 40)
                {
                    this.pbxBackupIpod_Click_1(this, e);
                    return;
                }
                if (Control.MousePosition.Y > y + 40)
                {
                    if (Control.MousePosition.Y <= y + 80)
                    {
                        this.pbxRestoreIpod_Click(this, e);
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 80)
                {
                    if (Control.MousePosition.Y <= y + 120)
                    {
                        this.HideAllMenus();
                        this.DeactivateAllButtons();
                        this.deleteFromiPodControl1.Visible = true;
                        return;
                    }
                }
                if (Control.MousePosition.Y > y + 120)
                {

                    this.pbxFormatIpod_Click_1(this, e);
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs on backupThread, started by pbxBackupIpod_Click_1 with the target file name.
        /// </summary>
        private void Backup(Object FileName)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {
                    // Blocks navigation while the backup runs; each exit path below clears it
                    // again.
                    isBusy = true;
                    
                    this.ShowStatusDialog("Generating iPod Backup...");
                    try
                    {
                        DriveInfo sourcedi = new DriveInfo(driveLetter);
                        // Space in use on the device is its total size minus its free space.
                        // Example: 8 GB total with 3 GB free means 5 GB used, so a target drive
                        // with 4 GB available is refused.
                        long iPodDriveUsage = sourcedi.TotalSize - sourcedi.TotalFreeSpace;
                        // The target drive is taken from the first character of the chosen path,
                        // so "D:\\Backups\\backup" checks drive D.
                        DriveInfo zieldi = new DriveInfo(((string)FileName)[0].ToString());
                        if (iPodDriveUsage > zieldi.AvailableFreeSpace)
                        {
                            MessageBox.Show("The target drive has insufficient free disk space. Please select another drive.", "Not enought free space", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.statusCtl.Visible = false;
                            isBusy = false;
                            return;
                        }

                        this.Disable();
                        // Blocks this worker thread until the copier has written the backup file;
                        // progress reaches the status panel through SetStatus.
                        iPod_Musictransfer.BackupResult result = iPod_Musictransfer.Copier.Backup(this.driveLetter, (string)FileName, new SetStatusDelegate(this.SetStatus));

                        this.Enable();
                        
                        Stream myStream = null;
                        XmlSerializer mySerializer;
                        try
                        {
                            // The result is written as XML to lastBackup.ipm in the device root,
                            // replacing any earlier result.
                            myStream = File.Create(this.driveLetter + @":\lastBackup.ipm");
                            mySerializer = new XmlSerializer(typeof(iPod_Musictransfer.BackupResult));
                            mySerializer.Serialize(myStream, result);
                            myStream.Close();
                        }
                        catch (Exception ex)
                        {
                            if (myStream != null)
                                myStream.Close();
                            MessageBox.Show("Error saving backup result: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.statusCtl.Visible = false;
                            isBusy = false;
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show("Error during backup process: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.statusCtl.Visible = false;
                        isBusy = false;
                    }
                    finally
                    {
                        // Runs on every exit, including the early return for low space; Enable
                        // marshals itself to the UI thread when called from this worker.
                        this.Enable();
                    }
                    isBusy = false;
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Resets the status panel's progress to zero and sets its caption; each long operation
        /// calls it before reporting progress.
        /// </summary>
        private void ShowStatusDialog(string Text)
        {
            this.statusCtl.SetStatus(0.0);
            this.statusCtl.SetStatusText(Text);
        }

        /// <summary>
        /// When called from a worker thread, the call is posted to the UI thread with BeginInvoke,
        /// and this method runs again there, where InvokeRequired is false.
        /// </summary>
        private void Disable()
        {
            if (!this.InvokeRequired)
            {
                this.Enabled = false;
            }
            else
            {
                this.BeginInvoke(new emtyDelegate(this.Disable));
            }
        }

        /// <summary>
        /// Counterpart of Disable, with the same marshalling.
        /// </summary>
        private void Enable()
        {
            if (!this.InvokeRequired)
            {
                this.Enabled = true;
            }
            else
            {
                this.BeginInvoke(new emtyDelegate(this.Enable));
            }
        }

        /// <summary>
        /// Passed to the copier as a SetStatusDelegate; forwards the percentage unchanged.
        /// </summary>
        private void SetStatus(Double Status)
        {
            this.statusCtl.SetStatus(Status);
        }

        private void EnableMenuButtons()
        {
        }

        /// <summary>
        /// Restore runs on its own lowest-priority thread, stored in the same backupThread field
        /// that backups use.
        /// </summary>
        private void pbxRestoreIpod_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                if (this.blIpodConnected == true)
                {
                    OpenFileDialog fbd = new OpenFileDialog();
                    fbd.Filter = "iPod-Backup (*.iPod)|*.iPod";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        backupThread = new Thread(new ParameterizedThreadStart(Restore));
                        backupThread.Priority = ThreadPriority.Lowest;
                        backupThread.Start(fbd.FileName);
                    }
                }
                else
                {
                    MessageBox.Show("No iPod connected. Please connect your ipod to use this feature.", "iPod not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// Sets isBusy and disables the form, then has the copier write the backup file's contents
        /// to the current drive.
        /// </summary>
        private void Restore(Object FileName)
        {
            isBusy = true;
            this.ShowStatusDialog("Restoring iPod Backup...");
            this.statusCtl.SetWaitingMessage("Analyzing backup (could take some time). Please wait...");
            this.Disable();
            try
            {
                iPod_Musictransfer.Copier.Restore(this.driveLetter, (string)FileName, new SetStatusDelegate(this.SetStatus));
                // The lists belong to the UI thread, so they are refilled there.
                this.Invoke(new emtyDelegate(this.FillIpodMusicLists));
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error during restore process: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.statusCtl.Visible = false;
                isBusy = false;
            }
            // Reached after both success and failure, so the form is re-enabled either way.
            this.Enable();
            isBusy = false;
        }

        private void mnuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Makes the device match the folder; runs SyncThread directly on the calling thread.
        /// </summary>
        public void Sync2Ipod(string Path)
        {
            MainMenu.SyncSettings s;
            s.path = Path;
            s.Sync2Folder = false;
            SyncThread(s);
        }
        /// <summary>
        /// Copies device tracks that are missing from the folder into it; this also runs on the
        /// calling thread.
        /// </summary>
        public void Sync2Folder(string Path)
        {
            MainMenu.SyncSettings s;
            s.path = Path;
            s.Sync2Folder = true;
            SyncThread(s);
        }

		/// <summary>
		/// Runs on the calling UI thread despite its name; the object parameter receives a boxed
		/// SyncSettings. It scans the folder into FolderLibrary, then either trims and refills the
		/// device or copies device tracks to the folder, and finally refreshes the device lists.
		/// </summary>
		private void SyncThread(object PassedSyncSettings)
		{
            isBusy = true;
            
            this.ShowStatusDialog("Analyzing Folder...");
            this.statusCtl.SetWaitingMessage("Analyzing Folder...");
            while (this.copying == true)
            {
                // The copy timer clears the flag, so its ticks must keep running meanwhile.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            // Setting both flags keeps the timer from starting a copy worker or saving the
            // database during the sync; any worker that does start waits in its own loop until
            // syncing is cleared.
            this.syncing = true;
            this.copying = true;
			MainMenu.SyncSettings e = (MainMenu.SyncSettings)PassedSyncSettings;
			string path = e.path;
            MusicLibrary FolderLibrary = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
            // Lists every file in the folder and all its subfolders; an exception here is outside
            // the per-file handler below.
            string[] files = System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories);
            int i = 0;
			foreach (string file in files)
			{
				i++;
				try
                {
                    // Only these media extensions are scanned. They are compared in lower case, so
                    // ".MP3" also matches; other files are skipped silently.
                    if (System.IO.Path.GetExtension(file).ToLower() == ".mp3" |
                        System.IO.Path.GetExtension(file).ToLower() == ".m4a" |
                        System.IO.Path.GetExtension(file).ToLower() == ".aac" |
                        System.IO.Path.GetExtension(file).ToLower() == ".m4p" |
                        System.IO.Path.GetExtension(file).ToLower() == ".m4b" |
                        System.IO.Path.GetExtension(file).ToLower() == ".m4v" |
                        System.IO.Path.GetExtension(file).ToLower() == ".m4r" |
                        System.IO.Path.GetExtension(file).ToLower() == ".mp4" |
                        System.IO.Path.GetExtension(file).ToLower() == ".3gp")
                    {
                        try
                        {
                            MP3_Ripper.Tagger t = new MP3_Ripper.Tagger(file);
                            string name = !String.IsNullOrEmpty(t.Tag.Title) ? t.Tag.Title : System.IO.Path.GetFileNameWithoutExtension(file);
                            // Leading spaces and hyphens are stripped so that titles compare alike
                            // on both sides; for example "  - Song" becomes "Song". The device
                            // loops below trim their titles the same way.
                            while (name.StartsWith(" ") || name.StartsWith("-"))
                            {
                                name = name.Substring(1);
                            }
                            MusicFile mfile = new MusicFile(file, name);
                            mfile.Album = t.Tag.Album;
				            mfile.Artist = t.Tag.Performers.Length>0 ? t.Tag.Performers[0]: "";
                            mfile.Genre = t.Tag.Genres.Length>0 ? t.Tag.Genres[0]: "";
				            FolderLibrary.AddFile(mfile);
				            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            // A tag read that fails with IndexOutOfRangeException still adds the
                            // file, under its file name and with a placeholder artist; any other
                            // exception reaches the outer handler and ends the sync.
                            MusicFile mFile = new MusicFile(file, System.IO.Path.GetFileNameWithoutExtension(file));
                            mFile.Artist = "UNREADABLE TAGS";
                            FolderLibrary.AddFile(mFile);
                        }
                    }
				}
				catch (Exception ex)
				{
					// Ending early resets all three flags and hides the status panel, so the timer
					// can resume queued copies.
					MessageBox.Show("Error during scanning PC folder: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.syncing = false;
					this.copying = false;
					this.statusCtl.Visible = false;
					this.isBusy = false;
					return;
				}
			}
			if (!e.Sync2Folder)
			{
				this.ShowStatusDialog("Syncing iPod with Folder");
				i = 0;
				// Iterates over a copy of the track list, because RemoveTrack changes the list
				// during the loop.
				iTunesDB.iTunesTrackItem[] array = this.copier.DataBase.TrackList.Tracks.ToArray();
				foreach (iTunesDB.iTunesTrackItem t in array)
				{
					i++;
					try
					{
                        string name = t.Title.Length > 0 ? t.Title : System.IO.Path.GetFileNameWithoutExtension(t.Location);
                        while (name.StartsWith(" ") || name.StartsWith("-"))
                        {
                            name = name.Substring(1);
                        }

						// A device track is kept only if the folder has a file with the same
						// artist, album and trimmed title; otherwise its file is deleted and its
						// database entry removed.
						if (!FolderLibrary.ContainsArtistTitleAlbum(t.Artist, t.Album, name))
						{
							string loc = t.Location;
							// Database locations use ":" as the separator. After replacing it and
							// adding the drive prefix, ":A:B:c.mp3" on drive E becomes
							// "E:\\A\\B\\c.mp3".
							loc = loc.Replace(":", "\\");
							loc = this.driveLetter + ":" + loc;
							System.IO.File.Delete(loc);
							this.copier.DataBase.TrackList.RemoveTrack(t.ID);
						}
					}
					catch (Exception ex)
					{
						// A failed deletion is reported, and the loop continues with the next
						// track.
						MessageBox.Show("Error deleting file on iPod: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					System.Windows.Forms.Application.DoEvents();
				}
				// Saved here so that the deletions are stored before the copy phase begins.
				this.copier.SaveDataBase();
				i = 0;
				bool copyFailed = false;
				foreach (MusicFile f in FolderLibrary.Files)
				{
					i++;
					try
					{
						// Progress divides by the count plus one, so the loop itself never reaches
						// 100; with 3 files it shows 25, 50 and 75, and 100 is set after the loop.
						this.statusCtl.SetStatus(i / (FolderLibrary.Files.Count + 1d) * 100d);
						// Each file found in the folder is passed to CopyToiPod, and failures are
						// collected into one message after the loop.
						this.copier.CopyToiPod(f.Path);
						System.Windows.Forms.Application.DoEvents();
					}
					catch { copyFailed = true; }
				}
				if (copyFailed)
					MessageBox.Show("Not all files of the folder could be copied to the iPod.", "Error Syncing iPod", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.statusCtl.SetStatus(100.0);
				this.ShowStatusDialog("Finalizing Synchronization...");
				this.statusCtl.SetNonStatusMessage("Finalizing Synchronization...");
				this.copier.SaveDataBase();
			}
			if (e.Sync2Folder)
			{
				i = 0;
				this.ShowStatusDialog("Syncing Folder with iPod");

				// Iterates over the live track list with i counting from 1, so i - 1 is the
				// track's index, which is what CopyToPC takes.
				foreach (iTunesDB.iTunesTrackItem t in this.copier.DataBase.TrackList.Tracks)
				{
					i++;
					// Same count-plus-one progress as the copy phase; with 4 tracks it shows 20,
					// 40, 60 and 80.
					this.statusCtl.SetStatus(i / (this.copier.DataBase.TrackList.Tracks.Count + 1d) * 100d);
					try
					{
						string name = t.Title.Length > 0 ? t.Title : System.IO.Path.GetFileNameWithoutExtension(t.Location);
						while (name.StartsWith(" ") || name.StartsWith("-"))
						{
							name = name.Substring(1);
						}
						if (!FolderLibrary.ContainsArtistTitleAlbum(t.Artist, t.Album, name))
						{
							this.copier.CopyToPC(i - 1, path);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error coping file to PC: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					System.Windows.Forms.Application.DoEvents();
				}
				this.statusCtl.SetStatus(100.0);
				this.ShowStatusDialog("Finalizing Synchronization...");
				this.statusCtl.SetNonStatusMessage("Finalizing Synchronization...");
			}
			// The lists are refilled for both directions, so row IDs match the saved database
			// again before the flags are cleared.
			this.FillIpodMusicLists();
			this.syncing = false;
			this.copying = false;
			this.statusCtl.Visible = false;
			this.isBusy = false;
		}


        #region Manage Ipod
        /// <summary>
        /// Handles the delete screen's button. Each selected row's track is found by its database
        /// ID, its file is deleted from the drive and its entry is removed; the database is saved
        /// once at the end and the lists are refilled. Failures for single rows are ignored.
        /// </summary>
        private void DeleteFromiPod(object sender, EventArgs e)
        {
            this.deleteFromiPodControl1.glassButtonDeleteFromIPod.Enabled = false;
            this.deleteFromiPodControl1.prbProgress.Value = 0;
            // A maximum of 4 counts fixed steps, not files: three steps after the loop when rows
            // are selected and one after saving, so with no selection the bar ends at 1.
            this.deleteFromiPodControl1.prbProgress.Maximum = 4;

            if (this.deleteFromiPodControl1.listViewIPod.SelectedItems.Count > 0)
            {
                foreach (ListViewItem li in this.deleteFromiPodControl1.listViewIPod.SelectedItems)
                {
                    try
                    {
                        iTunesDB.iTunesTrackItem track = (iTunesDB.iTunesTrackItem)((MusicFile)li.Tag).Tag;
                        // The position is looked up again by ID, because earlier removals in this
                        // loop shift the list.
                        int pos = this.copier.DataBase.TrackList.IndexOf(track.ID);
                        // After ":" is replaced, the leading backslash is dropped before the drive
                        // prefix is added; for example ":A:B:c.mp3" on drive E gives
                        // "E:\\A\\B\\c.mp3".
                        string location = this.driveLetter + ":\\" + this.copier.DataBase.TrackList.Tracks[pos].Location.Replace(":", "\\").Substring(1);
                        System.IO.File.Delete(location);
                        this.copier.DataBase.TrackList.RemoveTrack(track.ID);
                    }
                    catch { }
                }
                this.deleteFromiPodControl1.prbProgress.Value += 1;
                this.deleteFromiPodControl1.prbProgress.Value += 1;
                this.deleteFromiPodControl1.prbProgress.Value += 1;
                
            }
            // Saved even when nothing was selected.
            this.copier.SaveDataBase();
            this.deleteFromiPodControl1.prbProgress.Value += 1;
            this.FillIpodMusicLists();
            this.deleteFromiPodControl1.glassButtonDeleteFromIPod.Enabled = true;
        }

        /// <summary>
        /// Copies each selected row's track into a folder the user picks, one at a time on the UI
        /// thread, updating the bar and the "i/n" label after each file.
        /// </summary>
        private void CopyFromiPod(object sender, EventArgs e)
        {
            if (this.transferFromIpod1.listViewIPod.SelectedItems.Count > 0)
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "Select the folder to copy the files to:";
                fbd.ShowNewFolderButton = true;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    int i = 0;
                    int items = this.transferFromIpod1.listViewIPod.SelectedIndices.Count;
                    this.transferFromIpod1.prbProgress.Maximum = items;
                    
                    this.transferFromIpod1.glassButtonCopyFromIPod.Enabled = false;
                    foreach (ListViewItem li in this.transferFromIpod1.listViewIPod.SelectedItems)
                    {
                        // ID is the database index set by FillIpodMusicLists, which is what
                        // CopyToPC expects; rows are in sorted order, so their position in the
                        // list would not match.
                        int id = ((MusicFile)li.Tag).ID;
                        this.copier.CopyToPC(id, fbd.SelectedPath);
                        i++;
                        this.transferFromIpod1.prbProgress.Value = i;
                        this.transferFromIpod1.lblStatus.Text = i + "/" + items;
                        Application.DoEvents();
                    }
                    this.transferFromIpod1.lblStatus.Text = "Done";
                    this.transferFromIpod1.glassButtonCopyFromIPod.Enabled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Ticks every 1000 ms. While idle with files queued, it starts a copy worker. Once a copy
        /// has drained the queue, it clears the flag and saves the database once for the whole
        /// batch; a sync holds the flag until it ends. While a copy runs, it refreshes the
        /// progress bar.
        /// </summary>
        private void timerCopyToIPod_Tick(object sender, EventArgs e)
        {
            // Idle with work queued: the progress display is refreshed first, then a new worker
            // thread drains the queue.
            if (this.copying == false && this.FilesToCopy.Count > 0)
            {
                this.OnFileCopiedToIPod(this, EventArgs.Empty);
                Thread copyToiPodThread = new Thread(new ThreadStart(this.CopyToIPod));
                copyToiPodThread.Start();
            }
            else if (this.copying == true && this.syncing == false && this.FilesToCopy.Count <= 0)
            {
                // The worker leaves copying set when the queue empties. Clearing it and saving
                // here gives one database save per batch, and the call below then shows "Done".
                this.copying = false;
                this.copier.SaveDataBase();
                this.OnFileCopiedToIPod(this, EventArgs.Empty);
            }
            // While copying is still true, the bar is refreshed each second.
            if (this.copying == true)
                this.OnFileCopiedToIPod(this, EventArgs.Empty);
        }

        /// <summary>
        /// Worker body. It polls every 100 ms until no sync or other copy holds the flags, then
        /// sets copying and copies the files in queue order.
        /// </summary>
        private void CopyToIPod()
        {
            while (this.syncing == true | this.copying == true)
                System.Threading.Thread.Sleep(100);
            try
            {
                this.copying = true;
                while (this.FilesToCopy.Count > 0)
                {
                    if (this.driveLetter != "NO")
                    {
                        try
                        {
                            // The path is only peeked, so it stays counted in the queue while it
                            // copies. It is dequeued afterwards whether the copy succeeded or
                            // failed, so a failing file is dropped rather than retried.
                            string path = (string)this.FilesToCopy.Peek();
                            this.copier.CopyToiPod(path);
                            this.FilesToCopy.Dequeue();
                        }
                        catch
                        {
                            this.FilesToCopy.Dequeue();
                        }                        
                    }
                    else
                    {
                        // When the drive letter is "NO", the pending files are discarded instead
                        // of copied.
                        this.FilesToCopy.Clear();
                    }
                }
            }
            catch(NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread. Each media file under the device's music folder is analysed, and
        /// its gain is adjusted by 89.0 minus the measured value; files that fail either step are
        /// skipped silently.
        /// </summary>
        private void NormalizeIpod()
        {
            int i = 0;
            String path = this.driveLetter + @":\iPod_Control\Music";
            isBusy = true;

            this.ShowStatusDialog("Normalizing iPod Music...");
            string[] files;
            try
            {
                files = System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories);
            }
            catch
            {
                // A missing folder ends the call early, after setting progress to 100 and clearing
                // isBusy.
                MessageBox.Show("Error normalizing iPod. Music folder not found. iPod may not contain any music files.", "Error Normalizing iPod", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.statusCtl.SetStatus(100.0);
                this.isBusy = false;
                return;
            }
            MP3_Ripper.Normalizer n = new MP3_Ripper.Normalizer();
            foreach (string file in files)
            {
                i++;
                // Progress counts every file, media or not; with 200 files, the 50th shows 25.
                this.statusCtl.SetStatus(((double)i / files.Length)*100);
                Application.DoEvents();
                if (System.IO.Path.GetExtension(file).ToLower() == ".mp3" |
                    System.IO.Path.GetExtension(file).ToLower() == ".m4a" |
                    System.IO.Path.GetExtension(file).ToLower() == ".aac" |
                    System.IO.Path.GetExtension(file).ToLower() == ".m4p" |
                    System.IO.Path.GetExtension(file).ToLower() == ".m4b" |
                    System.IO.Path.GetExtension(file).ToLower() == ".m4v" |
                    System.IO.Path.GetExtension(file).ToLower() == ".m4r" |
                    System.IO.Path.GetExtension(file).ToLower() == ".mp4" |
                    System.IO.Path.GetExtension(file).ToLower() == ".3gp")
                {
                    try
                    {
                        double[] result = n.AnalyzeNoStatus(file);
                        // Rounded to one decimal: a measured 92.34 gives a change of -3.3,
                        // lowering the file, and 86.0 gives +3.0.
                        double change = Math.Round(89.0 - result[0], 1);
                        n.AdjustGainNoStatus(file, change);
                    }
                    catch { }
                }
            }
            this.statusCtl.SetStatus(100.0);
            this.isBusy = false;
        }

        /// <summary>
        /// Fires once, 4000 ms after start: the timer is stopped and disposed, the splash is
        /// closed, and the main form is made visible.
        /// </summary>
        private void timerSplashScreen_Tick(object sender, EventArgs e)
        {
            this.timerSplashScreen.Enabled = false;
            this.timerSplashScreen.Dispose();
            this.splashScreen.Close();
            this.splashScreen.Dispose();
            this.blSplashShown = true;
            this.Opacity = 100;
            this.Visible = true;
        }

        /// <summary>
        /// The designer sets opacity 0. If the splash timer has not fired yet, the form is hidden
        /// right after it is first shown, and the timer shows it later.
        /// </summary>
        private void MainMenu_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if(this.blSplashShown==false)
                this.Visible = false;
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Ends the process at once with exit code 0, without the normal form closing events.
            Environment.Exit(0);
            Application.Exit();
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the help page with the system's default handler.
        /// </summary>
        private void onlineHelpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //starts the webpage for help
            string targetURL = "http://www.vendor-help.example/help.htm";
            try
            {
                System.Diagnostics.Process.Start(targetURL);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only a browser launch failure with this one error code is shown; Win32Exceptions
                // with other codes are ignored.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// Same pattern as onlineHelpToolStripMenuItem1_Click, opening the store page instead.
        /// </summary>
        private void pbxDownloadMusic_Click(object sender, EventArgs e)
        {
            string targetURL = "http://astore.amazon.com/STORE_ID_PLACEHOLDER";
            try
            {
                System.Diagnostics.Process.Start(targetURL);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }
    }
}
