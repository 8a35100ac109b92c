/*
 * Lets the user pick a folder in an embedded file browser and adjust the gain of every music file
 * beneath it, showing progress in a bar and a pass counter. It also adds files to a MusicLibrary
 * and to a Playlist, reading title, album, artist and genre from each file's tags, and writes
 * Playlist to a storage file after such changes. Library and Playlist are public fields that this
 * class only reads, so they need values before AddFile, Actualize, the sorting handler or
 * AddToPlaylist run. The normalize click calls the normalizer directly, so progress updates pump
 * messages with Application.DoEvents to keep the window responsive.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace iPod_Manager
{
    public partial class ctlNormalizeFolder : BaseControl
    {
        /// <summary>
        /// Raised through OnCopyToIPod, with this control as sender.
        /// </summary>
        public event EventHandler CopyToIPod;
        protected virtual void OnCopyToIPod(EventArgs e)
        {
            // Subscribers are called only when at least one is attached, since invoking a null
            // event would throw.
            if (this.CopyToIPod != null)
            {
                this.CopyToIPod(this, e);
            }
        }

        public ctlNormalizeFolder()
        {
            InitializeComponent();
        }

        private void ctlNormalizeFolder_VisibleChanged(object sender, EventArgs e)
        {

        }

        //Build list items from the library
        public void Actualize()
        {
            // The array is sized to the library count and i advances only when an item is fully
            // built, so with five files where the third throws, items[0] to items[3] are filled
            // and items[4] stays null.
            int i = 0;
            ListViewItem[] items = new ListViewItem[this.Library.Files.Count];
            foreach (MusicFile F in this.Library.Files)
            {
                try
                {
                    // Column order is artist, then title, album, genre and path; Tag carries the
                    // MusicFile itself.
                    ListViewItem I = new ListViewItem(F.Artist);
                    I.SubItems.Add(F.Title);
                    I.SubItems.Add(F.Album);
                    I.SubItems.Add(F.Genre);
                    I.SubItems.Add(F.Path);
                    I.Tag = F;
                    items[i] = I;
                    i++;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Error adding file to listview: \n\r\n\r" + Ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        //Add a single file to the music library
        private void glassButtonAddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            // These are the same nine extensions that AddFile accepts, so every file this dialog
            // offers passes its filter.
            Dlg.Filter = "Music File|*.mp3; *.m4a; *.m4b; *.m4p; *.m4v; *.m4r; *.aac; *.3gp; *.mp4";
            Dlg.Multiselect = true;
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                foreach (string File in Dlg.FileNames)
                {
                    i++;
                    try
                    {
                        AddFile(File);
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show("Error adding file: \n\r\n\r" + Ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Lets the window repaint and handle input between files, since the whole
                    // import runs on the UI thread.
                    Application.DoEvents();
                }
                // The list is rebuilt and saved once after the loop, not once per file.
                Actualize();
                SaveLibrary();
            }
        }

        //Add a whole folder with all its subfolders to the music library
        private void glassButtonAddFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Dlg = new FolderBrowserDialog();
            Dlg.Description = "Select the Folder (including sub folders) to add...";
            Dlg.ShowNewFolderButton = false;
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                Application.DoEvents();
                // This takes every file in every subfolder, whatever its type; AddFile drops the
                // ones that are not music. A subfolder that may not be read ends the click with a
                // message.
                string[] files;
                try
                {
                    files = Directory.GetFiles(Dlg.SelectedPath, "*.*", SearchOption.AllDirectories);
                }
                catch (UnauthorizedAccessException Ex)
                {
                    MessageBox.Show("Error adding folder: \n\r\n\r" + Ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Application.DoEvents();
                int i = 0;
                foreach (string File in files)
                {
                    i++;
                    AddFile(File);
                    Application.DoEvents();
                }
                // As with single files, the rebuild and the save happen once, after every file has
                // been offered to AddFile.
                Actualize();
                SaveLibrary();
            }
        }

        //Add one file and read its tags
        public void AddFile(string path)
        {
            try
            {
                // The comparison is case-insensitive, so ".MP3" lowercases to ".mp3" and passes;
                // any other extension is skipped without a message.
                if (Path.GetExtension(path).ToLower() == ".mp3" ||
                    Path.GetExtension(path).ToLower() == ".m4a" ||
                    Path.GetExtension(path).ToLower() == ".aac" ||
                    Path.GetExtension(path).ToLower() == ".m4p" ||
                    Path.GetExtension(path).ToLower() == ".m4b" ||
                    Path.GetExtension(path).ToLower() == ".m4v" ||
                    Path.GetExtension(path).ToLower() == ".m4r" ||
                    Path.GetExtension(path).ToLower() == ".mp4" ||
                    Path.GetExtension(path).ToLower() == ".3gp"
                    )
                {
                    // Tags are read only when Library.ContainsFile returns false for the path.
                    if (!Library.ContainsFile(path))
                    {

                        MP3_Ripper.Tagger tag;
                        try
                        {

                            tag = new MP3_Ripper.Tagger(path);
                            // Falls back to the file name when the tag has no title; leading
                            // spaces and hyphens are then removed one at a time, so " - Intro"
                            // becomes "Intro".
                            String title = !String.IsNullOrEmpty(tag.Tag.Title) ? tag.Tag.Title : Path.GetFileNameWithoutExtension(path);
                            while (title.StartsWith(" ") || title.StartsWith("-"))
                            {
                                title = title.Substring(1);
                            }
                            MusicFile file = new MusicFile(path, title);
                            file.Album = tag.Tag.Album;
                            // Only the first performer and the first genre are kept; an empty
                            // array gives an empty string.
                            file.Artist = tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "";
                            file.Genre = tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "";

                            Library.AddFile(file);
                        }
                        catch (IndexOutOfRangeException)
                        {
                            // After an IndexOutOfRangeException from tag reading, the file is
                            // still added, titled by its file name and with a marker text as
                            // artist.
                            MusicFile file = new MusicFile(path, Path.GetFileNameWithoutExtension(path));
                            file.Artist = "UNREADABLE TAGS";
                            Library.AddFile(file);
                        }
                    }
                }
            }


            //Trying to read the tags of a damaged or encrypted file will result in a FileLoadException that can safely be ignored
            catch (FileLoadException)
            {

            }
            catch (Exception Ex)
            {
                // Any other exception shows a message and the file is not added; callers looping
                // over many files go on with the next one because nothing is rethrown.
                MessageBox.Show("Error adding file: \n\r\n\r" + Ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Sorting
        private void listViewLibrary_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Columns 0 to 3 pick the mode led by their content (artist, title, album, genre); the
            // path column and any other index leave the sort unchanged, and the new mode is saved
            // before the list is rebuilt.
            switch (e.Column)
            {
                case 0: Library.Sorting = MusicLibrary.SortingMode.ArtistTitleSorting;
                    SaveLibrary();
                    Actualize();
                    break;
                case 1: Library.Sorting = MusicLibrary.SortingMode.TitleArtistSorting;
                    SaveLibrary();
                    Actualize();
                    break;
                case 2: Library.Sorting = MusicLibrary.SortingMode.AlbumArtistTitleSorting;
                    SaveLibrary();
                    Actualize();
                    break;
                case 3: Library.Sorting = MusicLibrary.SortingMode.GenreArtistTitleSorting;
                    SaveLibrary();
                    Actualize();
                    break;

            }
        }

        private void glassButtonAddToPlaylist_Click(object sender, EventArgs e)
        {
            AddToPlaylist();
        }

        private void AddToPlaylist()
        {
            // Refreshes the browser's selection before the count and the paths below are read.
            this.flbFileBrowser.GetSelections();

            if (this.flbFileBrowser.ItemsSelectedCount > 0)
            {

                for (int i = 0; i < this.flbFileBrowser.ItemsSelectedCount; i++)
                {
                    string path = this.flbFileBrowser.SelectedFiles[i];
                    // Every selected file goes to the tagger whatever its extension, and no
                    // exception is caught here, so a file the tagger rejects ends the click before
                    // later files are added.
                    MP3_Ripper.Tagger tag = new MP3_Ripper.Tagger(path);

                    String title = !String.IsNullOrEmpty(tag.Tag.Title) ? tag.Tag.Title : Path.GetFileNameWithoutExtension(path);
                    while (title.StartsWith(" ") || title.StartsWith("-"))
                    {
                        title = title.Substring(1);
                    }
                    MusicFile file = new MusicFile(path, title);
                    file.Album = tag.Tag.Album;
                    file.Artist = tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "";
                    file.Genre = tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "";
                    // The type is set only from the tagger's IsVBR flag, so every added file gets
                    // one of the two MP3 labels.
                    if (tag.IsVBR)
                    {
                        file.Typ = "MP3_VBR";
                    }
                    else
                    {
                        file.Typ = "MP3_CBR";
                    }

                    Playlist.AddFile(file);
                }
            }

            // Runs even when nothing was selected.
            SaveLibrary();
            
        }

        private void SaveLibrary()
        {
            SecureStorage.Storage storage = new SecureStorage.Storage(true, "iPodManagerLibrary.bin");
            // Writes only the Playlist object, under the key "Playlist", to
            // iPodManagerLibrary.bin; Library is not stored here.
            storage.SaveObject("Playlist", Playlist);
        }

        private void editTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void normalizeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ctlNormalizeFolder_Load(object sender, EventArgs e)
        {
            this.flbFileBrowser.FileViewHide();
        }

        private void glassButtonNormalizeMusic_Click(object sender, EventArgs e)
        {
            int pass = 0;

            // Nothing happens when the selected browser item is a file rather than a folder.
            if (flbFileBrowser.SelectedItem.IsFolder)
            {
                String dir = flbFileBrowser.SelectedItem.Path;
                string[] files;

                // Any failure while listing files, such as a location with no real folder behind
                // it or an unreadable subfolder, ends the click with a warning before anything is
                // changed.
                try
                {
                    files = Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories);
                }
                catch
                {
                    MessageBox.Show("Please select a valid folder to normalize. Note " +
                        "that Desktop, My Documents and My Computer are not valid folders.",
                        "Selected Folder Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MP3_Ripper.Normalizer n = new MP3_Ripper.Normalizer();
                bool error = false;

                foreach (string file in files)
                {
                    pass++;
                    // The counter covers every file found, music or not, so the third of ten files
                    // shows "3/10" even if it is not a music file.
                    lblStatus.Text = pass + "/" + files.Length;
                    if (Path.GetExtension(file).ToLower() == ".mp3" ||
                    Path.GetExtension(file).ToLower() == ".m4a" ||
                    Path.GetExtension(file).ToLower() == ".aac" ||
                    Path.GetExtension(file).ToLower() == ".m4p" ||
                    Path.GetExtension(file).ToLower() == ".m4b" ||
                    Path.GetExtension(file).ToLower() == ".m4v" ||
                    Path.GetExtension(file).ToLower() == ".m4r" ||
                    Path.GetExtension(file).ToLower() == ".mp4" ||
                    Path.GetExtension(file).ToLower() == ".3gp"
                    )
                    {
                        // A failure on one file only sets the error flag; the loop goes on with
                        // the remaining files, and a single message is shown at the end.
                        try
                        {
                            double[] peaks = n.Analyze(file, new statusDelegate(NormalizeStatus));
                            // The gain passed to AdjustGain is 89 minus the first value Analyze
                            // returns, rounded to one decimal: 92.34 gives -3.3, and 85.04 gives
                            // 3.96, which rounds to 4.0.
                            double new_dB = Math.Round(0.0 - peaks[0] + 89, 1);
                            n.AdjustGain(file, new_dB, new statusDelegate(NormalizeStatus));
                        }
                        catch { error = true; }
                    }
                }

                // Set once every file has been visited, whether or not some failed.
                lblStatus.Text = "Done";
                if (error)
                    MessageBox.Show("Not all files could be normalized.", "Error Normalizing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Matches the progress callback that Analyze and AdjustGain take, and lets NormalizeStatus
        /// queue itself onto the UI thread.
        /// </summary>
        private delegate void statusDelegate(double pos);
        private void NormalizeStatus(double pos)
        {
            //do not access ui thread in other threads
            if (prbProgress.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the calling thread does not
                // wait for the bar to update.
                prbProgress.BeginInvoke(new statusDelegate(NormalizeStatus), pos);
            }
            else
            {
                this.SuspendLayout();

                try
                {
                    // The cast truncates, so 42.9 becomes 42; a value outside the bar's Minimum to
                    // Maximum range makes ProgressBar throw, and that exception is swallowed, so
                    // the bar keeps its last value.
                    prbProgress.Value = (int)pos;
                }
                catch { }

                this.ResumeLayout();
                // Pumps messages so the bar repaints while the normalizer keeps the UI thread
                // busy.
                Application.DoEvents();
            }
        }
    }
}
