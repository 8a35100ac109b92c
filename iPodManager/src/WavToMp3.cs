/*
 * Add WAV Files collects the chosen paths in the list box. Convert builds one LAME settings object
 * from the quality choice and then encodes each listed file in turn on the UI thread. While a file
 * is encoding, ConvertStatus moves the progress bar and pumps window messages, so the screen keeps
 * repainting. The button is disabled for the whole run, and a failed file does not stop the files
 * after it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace iPod_Manager
{
    /// <summary>
    /// Screen that turns chosen WAV files into MP3 files beside them, at the quality the rip screen
    /// offers (Low 96, Medium 128, High 192, Extreme 320 kbps constant bitrate).
    /// </summary>
    public class WavToMp3 : BaseControl
    {
        #region Standard Windows Form
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ListBox listBoxFiles;
        public Glass.GlassButton glassButtonAddFiles;
        public Glass.GlassButton glassButtonConvert;
        public System.Windows.Forms.ComboBox comboBoxQuality;
        public System.Windows.Forms.ProgressBar prbProgress;
        public System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblQuality;
        protected System.Windows.Forms.Label lblTitle;
        #endregion

        /// <summary>
        /// Matches ConvertStatus; it is handed to the ripper as the progress callback for each
        /// file.
        /// </summary>
        private delegate void statusDelegate(double pos);

        /// <summary>
        /// Indexed by comboBoxQuality.SelectedIndex, in the same order as its four items. For
        /// example, index 2 (High) gives 192.
        /// </summary>
        private static readonly int[] Bitrates = { 96, 128, 192, 320 };

        public WavToMp3()
        {
            // Called first because the quality items are added in InitializeComponent and must
            // exist before an index can be selected.
            this.InitializeComponent();
            // Index 1 selects Medium, as on the rip screen.
            this.comboBoxQuality.SelectedIndex = 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void glassButtonAddFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Wave File|*.wav";
            openFile.Multiselect = true;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in openFile.FileNames)
                {
                    // Compares exact path strings, so a file picked again in a later dialog is
                    // listed only once.
                    if (!this.listBoxFiles.Items.Contains(file))
                        this.listBoxFiles.Items.Add(file);
                }
            }
        }

        /// <summary>
        /// Encodes every listed file to the same name with the .mp3 extension. A file that fails
        /// is reported and the rest go on.
        /// </summary>
        private void glassButtonConvert_Click(object sender, EventArgs e)
        {
            LameDOTnet.Lame.MP3_Settings settings = new LameDOTnet.Lame.MP3_Settings();
            // SelectedIndex is -1 when nothing is chosen, and Math.Max turns that into index 0,
            // which is 96 kbps.
            settings.Bitrate = Bitrates[Math.Max(0, this.comboBoxQuality.SelectedIndex)];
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
            MP3_Ripper.Ripper ripper = new MP3_Ripper.Ripper(settings);

            // DoEvents processes clicks during encoding, so disabling the button keeps a second
            // click from starting another run inside this one.
            this.glassButtonConvert.Enabled = false;
            int count = this.listBoxFiles.Items.Count;
            for (int i = 0; i < count; i++)
            {
                string wav = (string)this.listBoxFiles.Items[i];
                // Shows the position before the file starts. For example, "3/5" means the third of
                // five files.
                this.lblStatus.Text = (i + 1) + "/" + count;
                try
                {
                    // The output takes the input's name with a new extension, so C:\music\song.wav
                    // becomes C:\music\song.mp3 in the same folder.
                    ripper.WaveToMP3(wav, Path.ChangeExtension(wav, ".mp3"), new statusDelegate(this.ConvertStatus));
                }
                catch (Exception ex)
                {
                    // The loop goes on with the next file after the message is closed.
                    MessageBox.Show("Error converting " + wav + ": \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Shown after the loop ends, even if some files failed.
            this.lblStatus.Text = "Done";
            this.glassButtonConvert.Enabled = true;
        }

        private void ConvertStatus(double pos)
        {
            // ProgressBar.Value throws outside its default 0 to 100 range, so the position is
            // truncated and clamped. For example, 100.7 becomes 100 and -2 becomes 0.
            this.prbProgress.Value = Math.Max(0, Math.Min(100, (int)pos));
            Application.DoEvents();
        }

        #region Form Controls Init

        /// <summary>
        /// The quality combo is a DropDownList, so SelectedIndex can only point at one of the four
        /// items, or be -1.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.glassButtonAddFiles = new Glass.GlassButton();
            this.glassButtonConvert = new Glass.GlassButton();
            this.comboBoxQuality = new System.Windows.Forms.ComboBox();
            this.prbProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblQuality = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxFiles.HorizontalScrollbar = true;
            this.listBoxFiles.Location = new System.Drawing.Point(3, 73);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(546, 394);
            this.listBoxFiles.TabIndex = 1;
            // 
            // glassButtonAddFiles
            // 
            this.glassButtonAddFiles.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonAddFiles.CornerRadius = 15;
            this.glassButtonAddFiles.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonAddFiles.GlowColor = System.Drawing.Color.Red;
            this.glassButtonAddFiles.Location = new System.Drawing.Point(3, 40);
            this.glassButtonAddFiles.Name = "glassButtonAddFiles";
            this.glassButtonAddFiles.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonAddFiles.Size = new System.Drawing.Size(149, 27);
            this.glassButtonAddFiles.TabIndex = 0;
            this.glassButtonAddFiles.Text = "Add WAV Files";
            this.glassButtonAddFiles.ToolTipText = "Choose the WAV files to convert";
            this.glassButtonAddFiles.Click += new System.EventHandler(this.glassButtonAddFiles_Click);
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblQuality.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuality.Location = new System.Drawing.Point(330, 44);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(64, 19);
            this.lblQuality.TabIndex = 5;
            this.lblQuality.Text = "Quality";
            // 
            // comboBoxQuality
            // 
            this.comboBoxQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuality.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Extreme"});
            this.comboBoxQuality.Location = new System.Drawing.Point(400, 42);
            this.comboBoxQuality.Name = "comboBoxQuality";
            this.comboBoxQuality.Size = new System.Drawing.Size(149, 21);
            this.comboBoxQuality.TabIndex = 2;
            // 
            // glassButtonConvert
            // 
            this.glassButtonConvert.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonConvert.CornerRadius = 15;
            this.glassButtonConvert.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonConvert.GlowColor = System.Drawing.Color.Red;
            this.glassButtonConvert.Location = new System.Drawing.Point(3, 472);
            this.glassButtonConvert.Name = "glassButtonConvert";
            this.glassButtonConvert.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonConvert.Size = new System.Drawing.Size(149, 27);
            this.glassButtonConvert.TabIndex = 3;
            this.glassButtonConvert.Text = "Convert to MP3";
            this.glassButtonConvert.ToolTipText = "Convert the listed WAV files to MP3 files beside them";
            this.glassButtonConvert.Click += new System.EventHandler(this.glassButtonConvert_Click);
            // 
            // prbProgress
            // 
            this.prbProgress.Location = new System.Drawing.Point(158, 476);
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.Size = new System.Drawing.Size(302, 23);
            this.prbProgress.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(466, 476);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 19);
            this.lblStatus.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::iPod_Manager.Properties.Resources.backBar;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(546, 37);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Convert WAV To MP3";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WavToMp3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.glassButtonAddFiles);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.comboBoxQuality);
            this.Controls.Add(this.glassButtonConvert);
            this.Controls.Add(this.prbProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblTitle);
            this.Name = "WavToMp3";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
