/*
 * The constructor lists the genres, opens the file once through the tagger and copies the first
 * performer, the first genre, the year and the track into the boxes, keeping the numbers within
 * the up-down limits. The Save handler writes every box back into the same tag object and saves
 * it. Success returns OK and closes the dialog; a failure leaves it open. The tagger field is the
 * only state kept between the constructor and the Save click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iPod_Manager
{
    /// <summary>
    /// Dialog that shows one music file's tags and saves the edited ones through
    /// MP3_Ripper.Tagger. A file whose tags cannot be read opens with Save disabled.
    /// </summary>
    public class TagEditControl : Form
    {
        /// <summary>
        /// Opened in the constructor and reused by Save, so the edits go into the tag object that
        /// was read.
        /// </summary>
        private MP3_Ripper.Tagger tagger;

        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblArtist;
        private System.Windows.Forms.Label lblAlbum;
        private System.Windows.Forms.Label lblGenre;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblTrack;
        private System.Windows.Forms.Label lblComment;
        public System.Windows.Forms.TextBox textBoxTitle;
        public System.Windows.Forms.TextBox textBoxArtist;
        public System.Windows.Forms.TextBox textBoxAlbum;
        public System.Windows.Forms.ComboBox comboBoxGenre;
        public System.Windows.Forms.NumericUpDown numericUpDownYear;
        public System.Windows.Forms.NumericUpDown numericUpDownTrack;
        public System.Windows.Forms.TextBox textBoxComment;
        public Glass.GlassButton glassButtonSave;
        public Glass.GlassButton glassButtonCancel;

        public TagEditControl(string FileName)
        {
            this.InitializeComponent();
            this.lblFile.Text = FileName;
            // The combo keeps its default editable style, so a genre that is not in this list can
            // still be shown or typed.
            foreach (string genre in new MP3_Ripper.GenreList().Genre)
                this.comboBoxGenre.Items.Add(genre);

            this.tagger = new MP3_Ripper.Tagger(FileName);
            TagLib.Tag tag = this.tagger.Tag;
            // With no tag the boxes stay empty and Save is disabled.
            if (tag == null)
            {
                this.glassButtonSave.Enabled = false;
                return;
            }
            this.textBoxTitle.Text = tag.Title;
            // Only the first performer is shown. Save replaces the whole list with at most this
            // one name, so any other performers in the file are dropped.
            this.textBoxArtist.Text = tag.Performers.Length > 0 ? tag.Performers[0] : "";
            this.textBoxAlbum.Text = tag.Album;
            this.comboBoxGenre.Text = tag.Genres.Length > 0 ? tag.Genres[0] : "";
            // NumericUpDown.Value throws above Maximum, so the year is capped at 9999 and the
            // track at 999. For example, track 1200 shows as 999. Both limits are set in
            // InitializeComponent, which has already run.
            this.numericUpDownYear.Value = Math.Min(tag.Year, (uint)this.numericUpDownYear.Maximum);
            this.numericUpDownTrack.Value = Math.Min(tag.Track, (uint)this.numericUpDownTrack.Maximum);
            this.textBoxComment.Text = tag.Comment;
        }

        private void glassButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                TagLib.Tag tag = this.tagger.Tag;
                tag.Title = this.textBoxTitle.Text;
                // An empty box writes an empty array rather than an array holding one empty
                // string. The same rule applies to the genre.
                tag.Performers = this.textBoxArtist.Text.Length > 0 ? new string[] { this.textBoxArtist.Text } : new string[0];
                tag.Album = this.textBoxAlbum.Text;
                tag.Genres = this.comboBoxGenre.Text.Length > 0 ? new string[] { this.comboBoxGenre.Text } : new string[0];
                // The up-down boxes hold whole numbers from 0 to their Maximum, so the cast to
                // uint stays in range.
                tag.Year = (uint)this.numericUpDownYear.Value;
                tag.Track = (uint)this.numericUpDownTrack.Value;
                tag.Comment = this.textBoxComment.Text;
                this.tagger.Save();
                // DialogResult is set before Close so the caller of ShowDialog receives OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open with the typed values, so the user can try again or
                // cancel.
                MessageBox.Show("Error saving tags: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void glassButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// One caption on the left and its box on the right, a row every 30 pixels.
        /// </summary>
        private void AddRow(Label caption, Control box, string text, int row)
        {
            caption.AutoSize = true;
            // The rows are 30 pixels apart, with each box 3 pixels above its caption. For example,
            // row 6 (Comment) puts the caption at y 224 and the box at 221, which is above the
            // buttons at 260.
            caption.Location = new System.Drawing.Point(12, 44 + row * 30);
            caption.Text = text;
            box.Location = new System.Drawing.Point(90, 41 + row * 30);
            box.Size = new System.Drawing.Size(282, 20);
            this.Controls.Add(caption);
            this.Controls.Add(box);
        }

        /// <summary>
        /// The Maximum values set here must be in place before the constructor clamps the year and
        /// track to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFile = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblArtist = new System.Windows.Forms.Label();
            this.lblAlbum = new System.Windows.Forms.Label();
            this.lblGenre = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxArtist = new System.Windows.Forms.TextBox();
            this.textBoxAlbum = new System.Windows.Forms.TextBox();
            this.comboBoxGenre = new System.Windows.Forms.ComboBox();
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTrack = new System.Windows.Forms.NumericUpDown();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.glassButtonSave = new Glass.GlassButton();
            this.glassButtonCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.AutoEllipsis = true;
            this.lblFile.Location = new System.Drawing.Point(12, 12);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(360, 20);
            this.Controls.Add(this.lblFile);
            // 
            // rows
            // 
            this.AddRow(this.lblTitle, this.textBoxTitle, "Title", 0);
            this.AddRow(this.lblArtist, this.textBoxArtist, "Artist", 1);
            this.AddRow(this.lblAlbum, this.textBoxAlbum, "Album", 2);
            this.AddRow(this.lblGenre, this.comboBoxGenre, "Genre", 3);
            this.AddRow(this.lblYear, this.numericUpDownYear, "Year", 4);
            this.AddRow(this.lblTrack, this.numericUpDownTrack, "Track", 5);
            this.AddRow(this.lblComment, this.textBoxComment, "Comment", 6);
            this.numericUpDownYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDownTrack.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // glassButtonSave
            // 
            this.glassButtonSave.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSave.CornerRadius = 15;
            this.glassButtonSave.GlowColor = System.Drawing.Color.Red;
            this.glassButtonSave.Location = new System.Drawing.Point(192, 260);
            this.glassButtonSave.Name = "glassButtonSave";
            this.glassButtonSave.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSave.Size = new System.Drawing.Size(87, 27);
            this.glassButtonSave.Text = "Save";
            this.glassButtonSave.Click += new System.EventHandler(this.glassButtonSave_Click);
            // 
            // glassButtonCancel
            // 
            this.glassButtonCancel.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCancel.CornerRadius = 15;
            this.glassButtonCancel.GlowColor = System.Drawing.Color.Red;
            this.glassButtonCancel.Location = new System.Drawing.Point(285, 260);
            this.glassButtonCancel.Name = "glassButtonCancel";
            this.glassButtonCancel.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCancel.Size = new System.Drawing.Size(87, 27);
            this.glassButtonCancel.Text = "Cancel";
            this.glassButtonCancel.Click += new System.EventHandler(this.glassButtonCancel_Click);
            // 
            // TagEditControl
            // 
            this.AcceptButton = this.glassButtonSave;
            this.CancelButton = this.glassButtonCancel;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.ClientSize = new System.Drawing.Size(384, 299);
            this.Controls.Add(this.glassButtonSave);
            this.Controls.Add(this.glassButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TagEditControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Music Tags";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
