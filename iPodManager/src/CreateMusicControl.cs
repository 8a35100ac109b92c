/*
 * Drives a four-step wizard that rips audio CD tracks to MP3 files, names and tags them, lets the
 * user edit the tags, and then raises events to pass the files on to a library or an iPod. The
 * four panels in ripCDPanels are shown one at a time, and position, the index of the visible
 * panel, is moved by Next and Back. Each panel's VisibleChanged handler sets that step up when it
 * appears. Ripping runs on a worker thread that sends progress and label text back to the UI
 * thread. That thread then tags and renames the files, fills RippedFiles, and calls Next to open
 * the tag editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CD_Ripper;
using MP3_Ripper;
using System.Threading;
using iPod_Musictransfer;


namespace iPod_Manager
{
    public partial class CreateMusicControl : BaseControl
    {
        #region Enums
        /// <summary>
        /// Records which way the wizard last moved, so the end panel's VisibleChanged handler can
        /// tell a Finish from a step back.
        /// </summary>
        private enum Command
        {
            Back,
            Next
        }
        #endregion
        #region Delegates
        /// <summary>
        /// Used to send ActualizeRemainingCDTracks, TagFiles and Next to the UI thread.
        /// </summary>
        private delegate void emtyDelegate();

        /// <summary>
        /// Passed to the ripper as its progress callback and bound to CDStatus.
        /// </summary>
        private delegate void statusDelegate(double pos);

        private delegate void enableDelegate(bool status);

        private delegate void textDelegate(string Text);

        private delegate string textReturnDelegate();

        private delegate void listViewItemDelegate(int index, ListViewItem item);

        private delegate ListViewItem listViewItemReturnDelegate(int index);
        #endregion

        #region Program Variables
        #region General
        private Command LastCommand;

        /// <summary>
        /// Index of the list-view row whose tag is loaded in the edit boxes. -1 means no row, so
        /// the next selection change or hide has nothing to save.
        /// </summary>
        private int TagIndex = -1;

        /// <summary>
        /// Index into ripCDPanels of the visible panel. It is -1 until the constructor's first Next
        /// moves it to 0.
        /// </summary>
        private int position = -1;
        /// <summary>
        /// Panel order is input, rip, tag editor, end. Navigation indexes this list directly, so
        /// the order is the order of the steps.
        /// </summary>
        private List<TableLayoutPanel> ripCDPanels = new List<TableLayoutPanel>();

        /// <summary>
        /// Full paths of the finished files. TagFiles fills it and the tag-editor panel reads it.
        /// It is not cleared when the wizard wraps round.
        /// </summary>
        public List<string> RippedFiles = new List<string>();

        /// <summary>
        /// Joined with ":\\" to form the root path that the end panel passes to Copier.CheckIPod.
        /// </summary>
        public string DriveLetter = "NO";
        #endregion

        #region CD Ripper
        /// <summary>
        /// Each drive selection opens a new instance, and the one opened for the previous selection
        /// is closed first.
        /// </summary>
        private CDDrive CdDrive;

        /// <summary>
        /// Total track count reported by the disc, data tracks included. Only audio tracks reach
        /// the list.
        /// </summary>
        private int TrackCount;
        /// <summary>
        /// Number of tracks chosen for this run. The label shows (TracksToRip - RippedTracks) /
        /// TracksToRip.
        /// </summary>
        private int TracksToRip;
        /// <summary>
        /// Incremented by the worker thread after every attempted track, whether it succeeded or
        /// failed.
        /// </summary>
        private int RippedTracks;

        /// <summary>
        /// Positions in the checked list box, not CD track numbers. Skipped data tracks make the
        /// two differ: if track 1 is data, "Track 2" sits at position 0. Track numbers are
        /// therefore always parsed back from the item text.
        /// </summary>
        private int[] cdIndices;
        /// <summary>
        /// Selected drive index plus one, handed to the ripper as its drive number.
        /// </summary>
        private int CDDriveToRipFrom;

        /// <summary>
        /// Index into Tags and cdIndices of the track shown in the per-track artist and title boxes
        /// on the rip panel.
        /// </summary>
        private int CurrentTagIndex;

        /// <summary>
        /// One entry per checked track, in the same order as cdIndices.
        /// </summary>
        private AudioTag[] Tags;

        /// <summary>
        /// Set by the worker when ripping ends. When the rip panel is shown again, it decides
        /// whether Next is enabled.
        /// </summary>
        private bool RipCDFinished = false;

        /// <summary>
        /// Built on the UI thread when ripping starts, and read by the worker thread.
        /// </summary>
        private LameDOTnet.Lame.MP3_Settings settings;
        #endregion
        #endregion

        #region InitFunction
        public CreateMusicControl()
        {
            InitializeComponent();

            // Index 1 is "Medium", which the start handler maps to 128 kbps.
            comboBoxCDQuality.SelectedIndex = 1;

            // The list must be filled before Next runs below, because RipCDNext indexes it.
            ripCDPanels.Add(tableLayoutPanelCDInput);
            ripCDPanels.Add(tableLayoutPanelRipCD);
            ripCDPanels.Add(tableLayoutPanelRipCDTag);
            ripCDPanels.Add(tableLayoutPanelRipCDEnd);

            // With position at -1, this shows the input panel, moves position to 0 and fills the
            // drive list.
            Next();
        }
        #endregion

        #region Next & Back button
        #region Next
        private void glassButtonNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        /// <summary>
        /// The Back button state is taken from position before it moves: it is disabled on the
        /// constructor's call at -1 and enabled for any step after that. RipCDNext also reads the
        /// old position, so the increment must come after it.
        /// </summary>
        private void Next()
        {
            // Set before any panel changes visibility, so the VisibleChanged handlers see the
            // direction.
            LastCommand = Command.Next;

            if (position >= 0)
            {
                glassButtonBack.Enabled = true;
            }
            else
            {
                glassButtonBack.Enabled = false;
            }

            RipCDNext();

            position++;

            if (position == 0)
            {
                // Position reaches 0 both at start-up and after the wizard wraps from the end
                // panel, so the drive list is read again for every new run.
                ReadCDDrives();
            }
        }

        /// <summary>
        /// Hides the current panel and shows the next one. Leaving the last panel wraps: position
        /// is set to -1 so the caller's increment lands on 0. Hiding the end panel here, with
        /// LastCommand already Next, is what triggers its reset and its events.
        /// </summary>
        private void RipCDNext()
        {
            try
            {
                if (position >= 0)
                {
                    ripCDPanels[position].Visible = false;
                }

                if (position + 1 < ripCDPanels.Count)
                {
                    ripCDPanels[position + 1].Visible = true;
                }
                else
                {
                    position = -1;
                    ripCDPanels[0].Visible = true;
                    glassButtonBack.Enabled = false;
                }
            }
            catch (NullReferenceException) { }
        }
        #endregion

        #region Back
        private void glassButtonBack_Click(object sender, EventArgs e)
        {
            Back();
        }

        /// <summary>
        /// RipCDBack uses the position before the decrement. Back stays enabled only while the new
        /// position is past the input panel, so going from the rip panel to panel 0 disables it.
        /// </summary>
        private void Back()
        {
            LastCommand = Command.Back;

            RipCDBack();

            position--;

            if (position > 0)
            {
                glassButtonBack.Enabled = true;
            }
            else
            {
                glassButtonBack.Enabled = false;
            }
        }

        /// <summary>
        /// Next is re-enabled because a later step can be reached again. Going back from the tag
        /// editor to the rip panel fires the rip panel's VisibleChanged, which rebuilds Tags and
        /// cdIndices from the checked list.
        /// </summary>
        private void RipCDBack()
        {
            try
            {
                glassButtonNext.Enabled = true;

                ripCDPanels[position].Visible = false;
                ripCDPanels[position - 1].Visible = true;
            }
            catch (NullReferenceException) { }
        }
        #endregion
        #endregion

        #region Rip CD From CD
        #region Input CD

        /// <summary>
        /// Setting SelectedIndex to 0 fires the selection handler, which loads that drive's tracks.
        /// With no drives, the list is empty, so setting index 0 throws and the message box reports
        /// it.
        /// </summary>
        private void ReadCDDrives()
        {
            try
            {
                comboBoxCDDrive.Items.Clear();

                char[] drives = CDDrive.GetCDDriveLetters();
                foreach (char drive in drives)
                {
                    comboBoxCDDrive.Items.Add(drive);
                }

                comboBoxCDDrive.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error reading CD-Drives: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next is disabled until a track is checked, because the list is rebuilt empty. Only audio
        /// tracks are listed, as "Track n" with the disc's 1-based track number. A false result
        /// from Open, IsCDReady or Refresh leaves the list empty and shows no message.
        /// </summary>
        private void comboBoxCDDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkedListBoxCDTracks.Items.Clear();

            glassButtonNext.Enabled = false;

            try
            {
                // The drive opened for the previous choice is closed before the next is opened.
                if (CdDrive != null)
                    CdDrive.Close();
                CdDrive = new CDDrive();

                if (CdDrive.Open(comboBoxCDDrive.Text[0]))
                {
                    if (CdDrive.IsCDReady())
                    {
                        if (CdDrive.Refresh())
                        {
                            TrackCount = CdDrive.GetNumTracks();
                            for (int i = 1; i <= TrackCount; i++)
                            {
                                if (CdDrive.IsAudioTrack(i))
                                {
                                    checkedListBoxCDTracks.Items.Add("Track " + i);
                                }
                            }
                            CdDrive.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error reading CD-Tracks: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each SetItemChecked call raises ItemCheck, so the Next button and the counter label are
        /// updated along the way.
        /// </summary>
        private void glassButtonSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxCDTracks.Items.Count; i++)
            {
                checkedListBoxCDTracks.SetItemChecked(i, true);
            }
        }

        private void glassButtonSelNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxCDTracks.Items.Count; i++)
            {
                checkedListBoxCDTracks.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so CheckedIndices still shows the old state.
        /// Count 1 with the clicked item currently Checked means its last checked track is being
        /// unchecked and zero would remain, so Next is disabled. Every other change leaves at least
        /// one track checked.
        /// </summary>
        private void checkedListBoxCDTracks_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if ((checkedListBoxCDTracks.CheckedIndices.Count == 1) && (e.CurrentValue == CheckState.Checked))
            {
                glassButtonNext.Enabled = false;
            }
            else
            {
                glassButtonNext.Enabled = true;
            }

            ActualizeRemainingCDTracks();
        }
        #endregion

        #region Rip CD

        /// <summary>
        /// On show, this rebuilds the ripping state from the checked tracks. The track number is
        /// the last word of the item text, so "Track 7" gives 7. With nothing checked, cdIndices[0]
        /// throws and the message box reports it, though the input step keeps Next disabled in that
        /// case.
        /// </summary>
        private void tableLayoutPanelRipCD_VisibleChanged(object sender, EventArgs e)
        {
            if (tableLayoutPanelRipCD.Visible == true)
            {
                try
                {
                    CDDriveToRipFrom = comboBoxCDDrive.SelectedIndex + 1;

                    Tags = new AudioTag[checkedListBoxCDTracks.CheckedIndices.Count];
                    cdIndices = new int[checkedListBoxCDTracks.CheckedIndices.Count];

                    for (int i = 0; i < checkedListBoxCDTracks.CheckedIndices.Count; i++)
                    {
                        cdIndices[i] = checkedListBoxCDTracks.CheckedIndices[i];

                        Tags[i] = new AudioTag();
                        string[] trackText = ((string)(checkedListBoxCDTracks.Items[cdIndices[i]])).Split(' ');
                        Tags[i].TrackNumer = Convert.ToInt32(trackText[trackText.Length - 1]);
                    }

                    string[] tmpStringArray = ((string)(checkedListBoxCDTracks.Items[cdIndices[0]])).Split(' ');
                    labelCDTagHeadline.Text = "Enter Tag Information for Track " + tmpStringArray[tmpStringArray.Length - 1];

                    CurrentTagIndex = 0;
                    glassButtonCDPreviousTag.Enabled = false;
                    // With a single track, the first track is also the last, so the forward tag
                    // button starts disabled.
                    if (CurrentTagIndex == cdIndices.Length - 1)
                    {
                        glassButtonCDSaveTag.Enabled = false;
                    }
                    else
                    {
                        glassButtonCDSaveTag.Enabled = true;
                    }

                    TracksToRip = checkedListBoxCDTracks.CheckedIndices.Count;
                    RippedTracks = 0;
                    // Once a rip has ended, the label reads "Finished!". In that case the counter
                    // and RipCDFinished are left as the worker set them, so Next stays enabled
                    // when the user comes back to this panel.
                    if (labelCDRemaining.Text != "Finished!")
                    {
                        ActualizeRemainingCDTracks();
                        RipCDFinished = false;
                    }

                    glassButtonNext.Enabled = RipCDFinished;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error during initializing ripping interface: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// With 5 tracks to rip and 2 done, this shows "3 / 5". From the worker thread, the update
        /// is posted with BeginInvoke, so the rip loop does not wait for the UI.
        /// </summary>
        private void ActualizeRemainingCDTracks()
        {
            if (!labelCDRemaining.InvokeRequired)
            {
                labelCDRemaining.Text = (TracksToRip - RippedTracks) + " / " + TracksToRip;
            }
            else
            {
                labelCDRemaining.BeginInvoke(new emtyDelegate(ActualizeRemainingCDTracks));
            }
        }

        /// <summary>
        /// The output folder box is disabled in the designer, so this dialog is the only way to
        /// change its path.
        /// </summary>
        private void glassButtonCDSerachOutput_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select the folder where the ripped files should be stored.\n\rThis MUST NOT be the iPod. To copy the songs to the iPod go to the next step after ripping is finished.";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxCDOutputfolder.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Maps the quality list to a constant bitrate: Low 96, Medium 128, High 192, Extreme 320,
        /// and anything else 128. VBR_enabled is false, so the VBR fields set below are only passed
        /// along with the settings.
        /// </summary>
        private void glassButtonCDStartRip_Click(object sender, EventArgs e)
        {
            try
            {
                settings = new LameDOTnet.Lame.MP3_Settings();
                switch (comboBoxCDQuality.SelectedIndex)
                {
                    case 0:
                        settings.Bitrate = 96;
                        break;
                    case 1:
                        settings.Bitrate = 128;
                        break;
                    case 2:
                        settings.Bitrate = 192;
                        break;
                    case 3:
                        settings.Bitrate = 320;
                        break;
                    default:
                        settings.Bitrate = 128;
                        break;
                }
                settings.QualityPreset = LameDOTnet.Lame.LAME_QUALITY_PRESET.PRESET_CBR_MIDDLE;
                settings.CRC_Bit = false;
                settings.CopyrightBit = true;
                settings.OriginalBit = false;
                settings.PrivatBit = false;
                settings.VBR_enabled = false;
                settings.VBR_maxBitrate = 256;
                settings.VBR_method = LameDOTnet.Lame.VBR_METHOD.VBR_METHOD_DEFAULT;
                settings.VBR_Quality = 8;
                settings.VBR_WriteHeader = true;

                // Ripping runs off the UI thread, so the window keeps handling tag input during
                // the rip, as the tip label suggests.
                Thread ripThread = new Thread(new ThreadStart(RipCD));
                ripThread.Start();

                // Start, Back, Next and Search are turned off while the worker runs. The worker
                // turns them back on when it finishes.
                SetButtonCDStartRipEnabled(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error during initializing the ripper: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetButtonCDStartRipEnabled(bool status)
        {
            if (!glassButtonCDStartRip.InvokeRequired)
            {
                glassButtonCDStartRip.Enabled = status;
                glassButtonBack.Enabled = status;
                glassButtonNext.Enabled = status;
                glassButtonCDSerachOutput.Enabled = status;
            }
            else
            {
                glassButtonCDStartRip.BeginInvoke(new enableDelegate(SetButtonCDStartRipEnabled), status);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Each checked track is written to "&lt;folder&gt;\Track
        /// n.mp3", the name that TagFiles later looks for. A track that fails shows a message and
        /// the loop goes on to the next, but RippedTracks still counts it.
        /// </summary>
        private void RipCD()
        {
            MP3_Ripper.Ripper ripper = null;
            try
            {
                ripper = new MP3_Ripper.Ripper(settings);
                statusDelegate statusD = new statusDelegate(CDStatus);
                foreach (int trackIndex in cdIndices)
                {
                    try
                    {
                        string[] stringArray = ((string)(checkedListBoxCDTracks.Items[trackIndex])).Split(' ');
                        int trackNo = Convert.ToInt32(stringArray[stringArray.Length - 1]);

                        if (!ripper.CDTrackToMP3(CDDriveToRipFrom, trackNo, textBoxCDOutputfolder.Text + "\\Track " + trackNo + ".mp3", statusD))
                        {
                            MessageBox.Show("Unable to access CD-Drive, CD or Track!");
                        }

                    }
                    catch (Exception ex)
                    {
                        // The number in this message is the track's position in the list, not its
                        // CD track number.
                        MessageBox.Show("Error Ripping Track " + trackIndex + ": \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    RippedTracks++;
                    ActualizeRemainingCDTracks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error initializing the ripper: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The tags and their text boxes belong to the UI thread, where the tag buttons change
            // them, so the files are tagged there.
            glassButtonNext.Invoke(new emtyDelegate(TagFiles));

            // TagFiles finished inside the synchronous Invoke, so "Finished!" replaces "Tagging
            // files..." and is the text the rip panel checks for.
            SetRemainingCDText("Finished!");
            SetButtonCDStartRipEnabled(true);

            RipCDFinished = true;

            // Posted rather than waited on. Position is still on the rip panel, so this opens the
            // tag editor, which then loads RippedFiles.
            glassButtonNext.BeginInvoke(new emtyDelegate(Next));
        }

        /// <summary>
        /// The double is truncated, so 42.9 shows as 42. A value outside the progress bar's range
        /// throws, and the empty catch drops that update.
        /// </summary>
        private void CDStatus(double pos)
        {
            if (!progressBarCDStatus.InvokeRequired)
            {
                SuspendLayout();
                try
                {
                    progressBarCDStatus.Value = (int)pos;
                }
                catch { }
                ResumeLayout();
            }
            else
            {
                progressBarCDStatus.BeginInvoke(new statusDelegate(CDStatus), pos);
            }
        }
        #endregion
        #endregion

        #region Tag CD Files
        /// <summary>
        /// Saves the boxes into the current track's tag before moving, so switching tracks never
        /// loses typed text.
        /// </summary>
        private void glassButtonCDPreviousTag_Click(object sender, EventArgs e)
        {
            glassButtonCDSaveTag.Enabled = true;

            SaveTag(CurrentTagIndex);

            CurrentTagIndex--;

            UpdateCDTagDisplay();

            if (CurrentTagIndex == 0)
            {
                glassButtonCDPreviousTag.Enabled = false;
            }
        }

        /// <summary>
        /// Moves one track forward after saving the current one, and disables itself on the last
        /// track.
        /// </summary>
        private void glassButtonCDSaveTag_Click(object sender, EventArgs e)
        {
            glassButtonCDPreviousTag.Enabled = true;

            SaveTag(CurrentTagIndex);

            CurrentTagIndex++;

            UpdateCDTagDisplay();

            if (CurrentTagIndex == cdIndices.Length - 1)
            {
                glassButtonCDSaveTag.Enabled = false;
            }
        }

        /// <summary>
        /// The title box is cleared, but the artist box is left alone when the stored tag has no
        /// artist. New tags start with a null artist, so the previous track's artist carries
        /// forward until the user changes it.
        /// </summary>
        private void UpdateCDTagDisplay()
        {
            try
            {
                string[] tmpStringArray = ((string)(checkedListBoxCDTracks.Items[cdIndices[CurrentTagIndex]])).Split(' ');
                labelCDTagHeadline.Text = "Enter Tag Information for Track " + tmpStringArray[tmpStringArray.Length - 1];

                textBoxCDTitle.Text = "";
                if (Tags[CurrentTagIndex] != null)
                {
                    if (Tags[CurrentTagIndex].Artist != null)
                    {
                        textBoxCDArtist.Text = Tags[CurrentTagIndex].Artist;
                    }
                    if (Tags[CurrentTagIndex].Title != null)
                    {
                        textBoxCDTitle.Text = Tags[CurrentTagIndex].Title;
                    }
                }
            }
            catch { }

            // Selecting the artist text means the user's next typing replaces it.
            textBoxCDArtist.Focus();
            textBoxCDArtist.SelectAll();
        }

        /// <summary>
        /// Empty boxes become null so TagFiles can tell which fields are missing. The tag is stored
        /// at CurrentTagIndex, and every caller passes that same value as index.
        /// </summary>
        private void SaveTag(int index)
        {
            try
            {
                AudioTag tag = new AudioTag();
                if (textBoxCDArtist.Text != "")
                {
                    tag.Artist = textBoxCDArtist.Text;
                }
                else
                {
                    tag.Artist = null;
                }

                if (textBoxCDTitle.Text != "")
                {
                    tag.Title = textBoxCDTitle.Text;
                }
                else
                {
                    tag.Title = null;
                }
                string[] tmpStringArray = ((string)(checkedListBoxCDTracks.Items[cdIndices[index]])).Split(' ');
                tag.TrackNumer = Convert.ToInt32(tmpStringArray[tmpStringArray.Length - 1]);

                Tags[CurrentTagIndex] = tag;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving Tag: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the boxes first, because the user may never have pressed the forward button on the
        /// track being edited. Each ripped file is tagged under its ripped name and then renamed.
        /// </summary>
        private void TagFiles()
        {
            SaveTag(CurrentTagIndex);

            SetRemainingCDText("Tagging files...");

            RippedFiles.Clear();

            bool error = false;

            string newFileName;
            foreach (AudioTag tag in Tags)
            {
                if (tag != null)
                {
                    newFileName = textBoxCDOutputfolder.Text + "\\Track " + tag.TrackNumer + ".mp3";
                    try
                    {
                        // Name choice, given "<folder>\Track 3.mp3": artist A and title B give "A
                        // - B". Artist or title alone gives that one. With neither, album X gives
                        // "X - Track 3", and no album gives "Track 3".
                        if ((tag.Artist != null) && (tag.Title != null))
                        {
                            newFileName = tag.Artist + " - " + tag.Title;
                        }
                        else if (tag.Artist != null)
                        {
                            newFileName = tag.Artist;
                        }
                        else if (tag.Title != null)
                        {
                            newFileName = tag.Title;
                        }
                        else
                        {

                            if (textBoxCDAlbumTitle.Text != "")
                            {
                                newFileName = textBoxCDAlbumTitle.Text + " - Track " + tag.TrackNumer;
                            }
                            else
                            {
                                newFileName = "Track " + tag.TrackNumer;
                            }
                        }

                        // The tag is written while the file still has its ripped name, which is
                        // the name the ripper used.
                        MP3_Ripper.Tagger tagger = new MP3_Ripper.Tagger(textBoxCDOutputfolder.Text + "\\Track " + tag.TrackNumer + ".mp3");
                        if (tag.Artist != null)
                        {
                            tagger.Tag.Performers = new string[] { tag.Artist };
                        }

                        if (tag.Title != null)
                        {
                            tagger.Tag.Title = tag.Title;
                        }

                        if (textBoxCDAlbumTitle.Text != "")
                        {
                            tagger.Tag.Album = textBoxCDAlbumTitle.Text;
                        }

                        // A track number of 0 leaves the file's track field as it was.
                        if (tag.TrackNumer != 0)
                        {
                            tagger.Tag.Track = (uint)tag.TrackNumer;
                        }

                        tagger.Save();

                        // Existing names are not overwritten: "A - B" becomes "A - B_1", then "A -
                        // B_1_1", until a free name is found.
                        while (File.Exists(textBoxCDOutputfolder.Text + "\\" + newFileName + ".mp3"))
                        {
                            newFileName += "_1";
                        }

                        File.Move(textBoxCDOutputfolder.Text + "\\Track " + tag.TrackNumer + ".mp3", textBoxCDOutputfolder.Text + "\\" + newFileName + ".mp3");
                    }
                    catch
                    {
                        // The file keeps its ripped name, and that is the path handed on.
                        error = true;
                        newFileName = "Track " + tag.TrackNumer;
                    }

                    RippedFiles.Add(textBoxCDOutputfolder.Text + "\\" + newFileName + ".mp3");
                }
            }

            if (error)
            {
                MessageBox.Show("Error in some Tag informations!\n\rNot all tags are saved!", "Invalid Inputs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Off the UI thread, the text is posted with BeginInvoke and the call returns at once.
        /// </summary>
        private void SetRemainingCDText(string Text)
        {
            if (!labelCDRemaining.InvokeRequired)
            {
                labelCDRemaining.Text = Text;
            }
            else
            {
                labelCDRemaining.BeginInvoke(new textDelegate(SetRemainingCDText), Text);
            }
        }
        #endregion

        #region RipCD EditTags

        /// <summary>
        /// On show, this loads every ripped file's tag into the list. Each row keeps its Tagger in
        /// Tag, and selecting the first row fills the edit boxes. On hide, the open row is saved
        /// and TagIndex is reset, so a later show does not save into a stale row.
        /// </summary>
        private void tableLayoutPanelRipCDTag_VisibleChanged(object sender, EventArgs e)
        {
            if (tableLayoutPanelRipCDTag.Visible)
            {
                if (RippedFiles.Count == 0)
                {
                    return;
                }

                try
                {
                    HundredMilesSoftware.UltraID3Lib.UltraID3 tag = new HundredMilesSoftware.UltraID3Lib.UltraID3();
                    comboBoxRipCDTaggingGenre.Items.Clear();
                    foreach (HundredMilesSoftware.UltraID3Lib.GenreInfo Genre in tag.GenreInfos)
                    {
                        // Genres numbered 255 are left out of the genre list.
                        if (Genre.Number != 255)
                        {
                            comboBoxRipCDTaggingGenre.Items.Add(Genre.Name);
                        }
                    }

                    listViewRipCDTagListView.Items.Clear();
                    foreach (string file in RippedFiles)
                    {
                        MP3_Ripper.Tagger tagger = new MP3_Ripper.Tagger(file);

                        ListViewItem lvi = new ListViewItem(tagger.Tag.Track.ToString());
                        lvi.SubItems.Add((tagger.Tag.Performers.Length > 0) ? tagger.Tag.Performers[0] : "");
                        lvi.SubItems.Add(tagger.Tag.Title);
                        lvi.SubItems.Add(tagger.Tag.Year.ToString());
                        lvi.SubItems.Add((tagger.Tag.Genres.Length > 0) ? tagger.Tag.Genres[0] : "");
                        lvi.SubItems.Add(tagger.Tag.Comment);
                        lvi.Tag = tagger;

                        listViewRipCDTagListView.Items.Add(lvi);
                    }
                    // Selecting the row raises SelectedIndexChanged. TagIndex is still -1 at this
                    // point, so nothing is saved over the freshly read tags.
                    listViewRipCDTagListView.Items[0].Selected = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading Tags: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (TagIndex != -1)
                {
                    RipCDTaggingSave(TagIndex);
                }
                TagIndex = -1;
            }
        }

        /// <summary>
        /// Writes the boxes into the row being left before loading the new one. A change that
        /// leaves no row selected only saves, and TagIndex keeps the old row.
        /// </summary>
        private void listViewRipCDTagListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TagIndex != -1)
            {
                RipCDTaggingSave(TagIndex);
            }
            if (listViewRipCDTagListView.SelectedItems.Count > 0)
            {
                try
                {
                    TagIndex = listViewRipCDTagListView.SelectedIndices[0];
                    MP3_Ripper.Tagger tagger = (MP3_Ripper.Tagger)listViewRipCDTagListView.SelectedItems[0].Tag;

                    textBoxRipCDTaggingArtist.Text = (tagger.Tag.Performers.Length > 0) ? tagger.Tag.Performers[0] : "";
                    textBoxRipCDTaggingTitle.Text = tagger.Tag.Title;
                    textBoxRipCDTaggingComment.Text = tagger.Tag.Comment;
                    // The year control allows 0 to 5000, so a file year above 5000 throws and is
                    // reported here.
                    numericUpDownRipCDTaggingYear.Value = tagger.Tag.Year;
                    comboBoxRipCDTaggingGenre.Text = (tagger.Tag.Genres.Length > 0) ? tagger.Tag.Genres[0] : "";
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error editing tag: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Updates only fields whose box holds something: a non-empty text, a year above 0 or a
        /// genre. An empty box keeps the file's current value, so these boxes cannot clear a field.
        /// After saving, the row is rebuilt from the same Tagger and put back at the same index.
        /// </summary>
        private void RipCDTaggingSave(object Index)
        {
            try
            {
                int index = (int)Index;

                MP3_Ripper.Tagger tagger = (MP3_Ripper.Tagger)GetCDTagListViewItem(index).Tag;

                if (textBoxRipCDTaggingArtist.Text != "")
                {
                    tagger.Tag.Performers = new string[] { textBoxRipCDTaggingArtist.Text };
                }

                if (textBoxRipCDTaggingTitle.Text != "")
                {
                    tagger.Tag.Title = textBoxRipCDTaggingTitle.Text;
                }

                if (textBoxRipCDTaggingComment.Text != "")
                {
                    tagger.Tag.Comment = textBoxRipCDTaggingComment.Text;
                }

                if (numericUpDownRipCDTaggingYear.Value > 0)
                {
                    tagger.Tag.Year = (uint)numericUpDownRipCDTaggingYear.Value;
                }

                if (GetCDTaggingGenreText() != "")
                {
                    tagger.Tag.Genres = new string[] { GetCDTaggingGenreText() };
                }

                tagger.Save();

                ListViewItem lvi = new ListViewItem(tagger.Tag.Track.ToString());
                lvi.SubItems.Add((tagger.Tag.Performers.Length > 0) ? tagger.Tag.Performers[0] : "");
                lvi.SubItems.Add(tagger.Tag.Title);
                lvi.SubItems.Add(tagger.Tag.Year.ToString());
                lvi.SubItems.Add((tagger.Tag.Genres.Length > 0) ? tagger.Tag.Genres[0] : "");
                lvi.SubItems.Add(tagger.Tag.Comment);
                lvi.Tag = tagger;

                SetCDTagListViewItem(index, lvi);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving tag: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string GetCDTaggingGenreText()
        {
            if (!comboBoxRipCDTaggingGenre.InvokeRequired)
            {
                return comboBoxRipCDTaggingGenre.Text;
            }
            else
            {
                // Invoke waits for the UI thread, so the text can be returned to a caller on
                // another thread.
                return (string)(comboBoxRipCDTaggingGenre.Invoke(new textReturnDelegate(GetCDTaggingGenreText)));
            }
        }

        private ListViewItem GetCDTagListViewItem(int index)
        {
            if (!listViewRipCDTagListView.InvokeRequired)
            {
                return (listViewRipCDTagListView.Items[index]);
            }
            else
            {
                // Invoke waits for the UI thread, so the item can be returned to a caller on
                // another thread.
                return (ListViewItem)listViewRipCDTagListView.Invoke(new listViewItemReturnDelegate(GetCDTagListViewItem), index);
            }
        }

        private void SetCDTagListViewItem(int index, ListViewItem item)
        {
            if (!listViewRipCDTagListView.InvokeRequired)
            {
                try
                {
                    listViewRipCDTagListView.Items[index] = item;
                    listViewRipCDTagListView.Invalidate();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error editing item: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Posted with BeginInvoke, so a call from another thread does not wait for the
                // replacement.
                listViewRipCDTagListView.BeginInvoke(new listViewItemDelegate(SetCDTagListViewItem), index, item);
            }
        }
        #endregion

        #region RipCD End
        /// <summary>
        /// On show, Next reads "Finish", and the iPod box is enabled only when CheckIPod accepts
        /// the drive root. On hide after Finish, the ripping state is reset and the chosen events
        /// are raised. RippedFiles is left as is, so handlers can still read this run's paths. A
        /// hide caused by Back only restores the caption.
        /// </summary>
        private void tableLayoutPanelripCDEnd_VisibleChanged(object sender, EventArgs e)
        {
            if (tableLayoutPanelRipCDEnd.Visible)
            {
                glassButtonNext.Text = "Finish";

                if (Copier.CheckIPod(this.DriveLetter + ":\\"))
                {
                    checkBoxRipCDAddToIPod.Enabled = true;
                }
                else
                {
                    checkBoxRipCDAddToIPod.Enabled = false;
                }
            }
            else
            {
                glassButtonNext.Text = "Next";
                if (LastCommand == Command.Next)
                {
                    this.TrackCount = 0;
                    this.TracksToRip = 0;
                    this.RippedTracks = 0;
                    this.cdIndices = null;
                    this.CDDriveToRipFrom = 0;
                    this.CurrentTagIndex = 0;
                    this.Tags = null;
                    this.RipCDFinished = false;
                    this.TagIndex = -1;

                    if (this.checkBoxRipCDAddToLibrary.Checked)
                    {
                        OnAddRippedFilesToLibrary();
                    }
                    // A box checked on an earlier run stays checked when the iPod has gone since.
                    if (this.checkBoxRipCDAddToIPod.Checked && this.checkBoxRipCDAddToIPod.Enabled)
                    {
                        OnAddRippedFilesToIPod();
                    }
                }
            }
        }
        #endregion
        #region Custom Events
        /// <summary>
        /// Raised when the end panel is left with Finish while "Add to Library" is checked.
        /// </summary>
        public event EventHandler AddRippedFilesToLibrary;

        /// <summary>
        /// With no subscribers the field is null, and nothing is raised.
        /// </summary>
        protected virtual void OnAddRippedFilesToLibrary()
        {
            if (AddRippedFilesToLibrary != null)
            {
                AddRippedFilesToLibrary(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when the end panel is left with Finish while "Copy To iPod" is both checked and
        /// enabled.
        /// </summary>
        public event EventHandler AddRippedFilesToIPod;

        protected virtual void OnAddRippedFilesToIPod()
        {
            if (AddRippedFilesToIPod != null)
            {
                AddRippedFilesToIPod(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
