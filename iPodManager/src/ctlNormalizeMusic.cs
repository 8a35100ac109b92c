/*
 * Windows Forms control that pairs a file browser with actions on the files picked in it:
 * normalizing loudness, adding them to a playlist, editing the tags of one file, and searching.
 * Normalizing measures each selected file, then adjusts its gain toward a fixed level, reporting
 * progress through NormalizeStatus. Playlist entries are built from each file's tags and written
 * to disk by SaveLibrary. AddFile and Actualize work on the Library list instead, filtering by
 * extension and building list rows. Library and Playlist are public fields that the caller must
 * assign before these paths run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using SecureStorage;

namespace iPod_Manager
{
	public class ctlNormalizeMusic : BaseControl
    {

		#region Variables

		/// <summary>
		/// Never assigned here; AddFile and Actualize dereference it, so the owner must set it
		/// first.
		/// </summary>
		public MusicLibrary Library;
		/// <summary>
		/// Never assigned here; AddToPlaylist adds to it and SaveLibrary writes it out.
		/// </summary>
		public MusicLibrary Playlist;
		public Glass.GlassButton glassButtonAddToPlaylist;
		public Glass.GlassButton glassButtonNormalizeMusic;
		protected System.Windows.Forms.Label lblTitle;
		private FileBrowser.Browser flbFileBrowser;
		public System.Windows.Forms.ProgressBar prbProgress;
		private System.Windows.Forms.Label lblStatus;

		public Queue FilesToCopyToIPod = new Queue();

		#region METHOD: OnCopyToIPod(System.EventArgs e)
		public event EventHandler CopyToIPod;
		protected virtual void OnCopyToIPod(System.EventArgs e)
		{
			// The event is null while no handler is attached.
			if(CopyToIPod != null)
			{
				CopyToIPod(this,e);
			}
		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public Glass.GlassButton glassButtonEditTags;
		private System.Windows.Forms.TextBox txtSearch;
		public Glass.GlassButton glassButtonSearch;

		#endregion

		public ctlNormalizeMusic()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void ctlNormalizeMusic_VisibleChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Builds one row per library file, with columns artist, title, album, genre and path, and
		/// keeps the MusicFile itself in Tag. The array is sized to Library.Files.Count before the
		/// loop.
		/// </summary>
		public void Actualize()
		{
			int i = 0;
			ListViewItem[] items = new ListViewItem[Library.Files.Count];
			ListViewItem item;

			// A file that throws leaves its array slot null and does not advance i, so later items
			// move up one slot.
			foreach(MusicFile file in Library.Files)
			{
				try
				{
					item = new ListViewItem(file.Artist);
					item.SubItems.Add(file.Title);
					item.SubItems.Add(file.Album);
					item.SubItems.Add(file.Genre);
					item.SubItems.Add(file.Path);

					item.Tag = file;

					items[i] = item;

					i++;
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error adding file to listview: \n\r\n\r"
						+ ex.Message, "Unhandled Exception",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Passes each chosen file through AddFile and reports failures one file at a time. The
		/// list is rebuilt and saved once, after the whole batch.
		/// </summary>
		private void glassButtonAddFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlgOpen = new OpenFileDialog();

			dlgOpen.Filter = "Music File|*.mp3; *.m4a; *.m4b; *.m4p; *.m4v; *.m4r; *.aac; *.3gp; *.mp4";
			dlgOpen.Multiselect = true;

			if(dlgOpen.ShowDialog() == DialogResult.OK)
			{
				int i = 0;
				foreach(string path in dlgOpen.FileNames)
				{
					i++;

					try
					{
						AddFile(path);
					}
					catch(Exception ex)
					{
						MessageBox.Show("Error adding file: \n\r\n\r"
							+ ex.Message, "Unhandled Exception",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}

					// Pumps pending window messages between files so the form keeps repainting
					// during a long import.
					Application.DoEvents();
				}

				Actualize();
				SaveLibrary();
			}
		}

		private void glassButtonAddFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();
			folderDlg.Description = "Select the Folder (including sub folders) to add...";
			folderDlg.ShowNewFolderButton = false;

			if (folderDlg.ShowDialog() == DialogResult.OK)
			{
				Application.DoEvents();
				// Enumerate the files; a subfolder that may not be read ends the click with a message
				string[] files;
				try
				{
					// Collects every file in the tree, whatever its type; AddFile drops the ones
					// without a music extension.
					files = Directory.GetFiles(folderDlg.SelectedPath, 
						"*.*", SearchOption.AllDirectories );
				}
				catch(UnauthorizedAccessException ex)
				{
					MessageBox.Show("Error adding folder: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				Application.DoEvents();
				int i = 0;
				foreach ( string path in files)
				{
					i++;

					// AddFile catches its own exceptions, so one bad file does not end the loop.
					AddFile(path);
					Application.DoEvents();
				}

				Actualize();
				SaveLibrary();
			}
		}

		/// <summary>
		/// Compares the extension after ToLower, so "Song.MP3" is accepted and "cover.jpg" is
		/// ignored without a message. Artist and genre take the first entry of their tag arrays, or
		/// an empty string when the array is empty.
		/// </summary>
		public void AddFile(string path)
		{
			try
			{
				if(Path.GetExtension(path).ToLower() == ".mp3" ||
					Path.GetExtension(path).ToLower() == ".m4a" ||
					Path.GetExtension(path).ToLower() == ".aac" ||
					Path.GetExtension(path).ToLower() == ".m4p" ||
					Path.GetExtension(path).ToLower() == ".m4b" ||
					Path.GetExtension(path).ToLower() == ".m4v" ||
					Path.GetExtension(path).ToLower() == ".m4r" ||
					Path.GetExtension(path).ToLower() == ".mp4" ||
					Path.GetExtension(path).ToLower() == ".3gp" )
				{
					// Paths already in the library are skipped, so adding the same folder twice
					// adds no duplicates.
					if(!Library.ContainsFile(path))
					{
						try
						{
							MP3_Ripper.Tagger tag = new MP3_Ripper.Tagger(path);

							string strTitle = (!String.IsNullOrEmpty(tag.Tag.Title) ? tag.Tag.Title : Path.GetFileNameWithoutExtension(path));
							// Strips leading spaces and dashes, so " - Song" becomes "Song"; a
							// title made only of these ends as an empty string, and the loop stops
							// there.
							while(strTitle.StartsWith(" ") || strTitle.StartsWith("-"))
							{
								strTitle = strTitle.Substring(1);
							}

							MusicFile m = new MusicFile(path, strTitle);
							m.Album = tag.Tag.Album;
							m.Artist = (tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "");
							m.Genre = (tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "");
							Library.AddFile(m);
						}
						catch(IndexOutOfRangeException)
						{
							// A file whose tag read throws IndexOutOfRangeException is still
							// added, titled by its file name and marked by the artist text.
							MusicFile m = new MusicFile(path, Path.GetFileNameWithoutExtension(path));
							m.Artist = "UNREADABLE TAGS";
							Library.AddFile(m);
						}
					}
				}
			}
			catch(System.IO.FileLoadException)
			{}
			catch(Exception e)
			{
				// FileLoadException is swallowed above with no message; any other failure is shown
				// here and the file is not added.
				MessageBox.Show("Error adding file: \n\r\n\r"
					+ e.Message, "Unhandled Exception",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		private void listViewLibrary_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Column numbers follow the sub-item order built in Actualize; the path column and any
			// others leave the sorting unchanged.
			switch(e.Column)
			{
				case 0: // artist
					Library.Sorting = MusicLibrary.SortingMode.ArtistTitleSorting;
					// The new sort mode is set before the list is rebuilt, and each column case
					// follows the same set, save, rebuild order.
					SaveLibrary();
					Actualize();
					break;
				case 1: // title
					Library.Sorting = MusicLibrary.SortingMode.TitleArtistSorting;
					SaveLibrary();
					Actualize();
					break;
				case 2:
					Library.Sorting = MusicLibrary.SortingMode.AlbumArtistTitleSorting;
					SaveLibrary();
					Actualize();
					break;
				case 3:
					Library.Sorting = MusicLibrary.SortingMode.GenreArtistTitleSorting;
					SaveLibrary();
					Actualize();
					break;
			}
		}

		private void glassButtonAddToPlaylist_Click(object sender, System.EventArgs e)
		{
			AddToPlaylist();
		}

		private void AddToPlaylist()
		{
			// Called before ItemsSelectedCount and SelectedFiles are read, as in every handler
			// here that uses the browser's selection.
			flbFileBrowser.GetSelections();
				// Make sure a file has been selected
				if ( flbFileBrowser.ItemsSelectedCount > 0 )
				{							
					for ( int i=0; i < flbFileBrowser.ItemsSelectedCount; i++ )
					{
						string currFile = flbFileBrowser.SelectedFiles[i];

						try
						{
							//Open file and read its tags
							MP3_Ripper.Tagger tag = new MP3_Ripper.Tagger(currFile);

							// A null title and an empty title both fall back to the file name.
							string strTitle = (tag.Tag.Title != null ? (tag.Tag.Title.Length > 0 ? tag.Tag.Title : Path.GetFileNameWithoutExtension(currFile)) : Path.GetFileNameWithoutExtension(currFile));
							while(strTitle.StartsWith(" ") || strTitle.StartsWith("-"))
							{
								strTitle = strTitle.Substring(1);
							}

							MusicFile m = new MusicFile(currFile, strTitle);
							m.Album = tag.Tag.Album;
							m.Artist = (tag.Tag.Performers.Length > 0 ? tag.Tag.Performers[0] : "");
							m.Genre = (tag.Tag.Genres.Length > 0 ? tag.Tag.Genres[0] : "");

							// Typ records the bitrate mode reported by the tag reader, and is set
							// for every added file.
							if(tag.IsVBR)
								m.Typ = "MP3_VBR";
							else
								m.Typ = "MP3_CBR";

							Playlist.AddFile(m);
						}
						catch
						{
							// Any failure while reading tags or adding is reported for that file
							// alone, and the loop goes on with the next selection.
							MessageBox.Show("MP3 File " + currFile + " not added to playlist, it appears to be corrupt.", 
											"Error adding to playlist", MessageBoxButtons.OK,
											MessageBoxIcon.Error,  MessageBoxDefaultButton.Button1);
						}
					}
				}
			// Runs even when nothing was selected, rewriting the saved playlist unchanged.
			SaveLibrary();
		}

		private void SaveLibrary()
		{
			// Only the playlist is persisted here, under the key "Playlist".
			Storage store = new Storage(true, "iPodManagerLibrary.bin");
			// A new Storage is created on each call, so every save writes the current Playlist
			// under the same key.
			store.SaveObject("Playlist", this.Playlist);
		}

		private void editTagsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		
		}

		private void normalizeToolStripMenuItem_Click(object sender, EventArgs e)
		{
		
		}

		private void ctlNormalizeMusic_Load(object sender, EventArgs e)
		{
			// Limits the browser's listing to music files once the control loads.
			flbFileBrowser.blShowMusicOnly = true;
		}

		private void glassButtonNormalizeMusic_Click(object sender, EventArgs e)
		{			
			flbFileBrowser.GetSelections();
			if ( flbFileBrowser.ItemsSelectedCount > 0 )
			{
				// One Normalizer instance serves every file in the batch.
				MP3_Ripper.Normalizer nm = new MP3_Ripper.Normalizer();
				bool error = false;
				for(int i=0; i < flbFileBrowser.ItemsSelectedCount; i++)
				{
					// Shows a one-based position, e.g. "3/10" while the third of ten files is
					// processed.
					lblStatus.Text = (i+1)+"/"+flbFileBrowser.ItemsSelectedCount;
					
					// A file that fails to analyze or adjust is skipped, and the loop goes on with
					// the next selection; one message at the end tells of any failure.
					try
					{
						// Only the first element of the returned array is used, as the measured
						// level.
						double[] db = nm.Analyze(flbFileBrowser.SelectedFiles[i],
							new statusDelegate(this.NormalizeStatus));

						//find difference
						double diff = Math.Round((89-db[0]),1);

						// The gain change is 89 minus the measured level, rounded to one decimal.
						// A measured 92.34 gives -3.3, which lowers the file; 85.0 gives +4.0,
						// which raises it.
						nm.AdjustGain(flbFileBrowser.SelectedFiles[i], diff,
							new statusDelegate(this.NormalizeStatus));
					}
					catch{ error = true; }
				}
				// Shown even when some files failed; the message box below reports that case.
				lblStatus.Text = "Done";
				if(error)
					MessageBox.Show("Not all files could be normalized.", "Error Normalizing", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used both as the progress callback passed to Normalizer and to post NormalizeStatus back
		/// onto the UI thread.
		/// </summary>
		delegate void statusDelegate(double pos);
		private void NormalizeStatus(double pos)
		{
			// Analyze and AdjustGain may report progress from another thread, so the update is
			// posted to the thread that owns the bar and applied there.
			if(this.prbProgress.InvokeRequired)
			{
				// BeginInvoke returns without waiting; the call comes back on the owning thread,
				// where InvokeRequired is false and the else branch runs.
				prbProgress.BeginInvoke(new statusDelegate(this.NormalizeStatus), new object[]{pos});
			}
			else
			{
				// Layout is suspended around the value change and resumed right after it.
				this.SuspendLayout();
				// The cast drops the fraction, so a report of 57.9 shows as 57.
				try
				{
					// ProgressBar.Value throws for values outside Minimum..Maximum (0..100 by
					// default); such reports are dropped and the bar keeps its last value.
					prbProgress.Value = (int)pos;
				}
				catch{}
				this.ResumeLayout();
				// The normalize loop runs on the UI thread, so pumping messages here is what lets
				// the bar and status label repaint between reports.
				Application.DoEvents();
			}
		}

		private void glassButtonEditTags_Click(object sender, EventArgs e)
		{
			flbFileBrowser.GetSelections();
			if(flbFileBrowser.ItemsSelectedCount > 0)
			{
				// Only the first selected file is opened for editing.
				TagEditControl tec = new TagEditControl(flbFileBrowser.SelectedFiles[0]);
				// ShowDialog blocks until the editor closes. A form shown modally is not disposed
				// when it closes, hence the explicit Dispose.
				tec.ShowDialog();
				tec.Dispose();
			}
		}

		private void glassButtonSearch_Click(object sender, EventArgs e)
		{
			// Each click passes the box's current text to the browser's SearchNext.
			flbFileBrowser.SearchNext(this.txtSearch.Text);
		}

		private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return) // Has the user pressed enter?
			{
				// Marks the Enter key as handled so the text box does not process it further.
				e.Handled = true;
				// Calls the click handler directly; it reads neither sender nor arguments, so null
				// is passed.
				glassButtonSearch_Click(this, null);
			}
		}

		#region Dispose Logic
		/// <summary>
		/// Components are released only when disposing is true, meaning Dispose was called and not
		/// the finalizer; the base class runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("PORTABLE PLAYER (H:)", 40, 41, new System.Windows.Forms.TreeNode[] {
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
			this.glassButtonAddToPlaylist = new Glass.GlassButton();
			this.glassButtonNormalizeMusic = new Glass.GlassButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.prbProgress = new System.Windows.Forms.ProgressBar();
			this.flbFileBrowser = new FileBrowser.Browser();
			this.lblStatus = new System.Windows.Forms.Label();
			this.glassButtonEditTags = new Glass.GlassButton();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.glassButtonSearch = new Glass.GlassButton();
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
			this.glassButtonAddToPlaylist.ToolTipText = "Adds a music file to the playlist";
			this.glassButtonAddToPlaylist.Click += new System.EventHandler(this.glassButtonAddToPlaylist_Click);
			// 
			// glassButtonNormalizeMusic
			// 
			this.glassButtonNormalizeMusic.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
			this.glassButtonNormalizeMusic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.glassButtonNormalizeMusic.CornerRadius = 15;
			this.glassButtonNormalizeMusic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.glassButtonNormalizeMusic.GlowColor = System.Drawing.Color.Red;
			this.glassButtonNormalizeMusic.Location = new System.Drawing.Point(3, 471);
			this.glassButtonNormalizeMusic.Name = "glassButtonNormalizeMusic";
			this.glassButtonNormalizeMusic.OuterBorderColor = System.Drawing.Color.Transparent;
			this.glassButtonNormalizeMusic.Size = new System.Drawing.Size(149, 27);
			this.glassButtonNormalizeMusic.TabIndex = 33;
			this.glassButtonNormalizeMusic.Text = "Normalize Music";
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
			this.lblTitle.Text = "Normalize Music";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// prbProgress
			// 
			this.prbProgress.Location = new System.Drawing.Point(158, 475);
			this.prbProgress.Name = "prbProgress";
			this.prbProgress.Size = new System.Drawing.Size(335, 23);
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
			treeNode14.Name = "PORTABLE PLAYER (H:)";
			treeNode14.SelectedImageIndex = 41;
			treeNode14.Text = "PORTABLE PLAYER (H:)";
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
			this.lblStatus.Location = new System.Drawing.Point(499, 475);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 19);
			this.lblStatus.TabIndex = 147;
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
			this.glassButtonEditTags.TabIndex = 148;
			this.glassButtonEditTags.Text = "Edit Music Tags";
			this.glassButtonEditTags.ToolTipText = "Edit the tag information for a music file";
			this.glassButtonEditTags.Click += new System.EventHandler(this.glassButtonEditTags_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(3, 44);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(149, 20);
			this.txtSearch.TabIndex = 149;
			this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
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
			this.glassButtonSearch.TabIndex = 150;
			this.glassButtonSearch.Text = "Search";
			this.glassButtonSearch.ToolTipText = "Search selected folder and sub-folders for a music file";
			this.glassButtonSearch.Click += new System.EventHandler(this.glassButtonSearch_Click);
			// 
			// ctlNormalizeMusic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(194)), ((System.Byte)(29)));
			this.Controls.Add(this.glassButtonSearch);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.glassButtonEditTags);
			this.Controls.Add(this.glassButtonAddToPlaylist);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.flbFileBrowser);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.glassButtonNormalizeMusic);
			this.Controls.Add(this.prbProgress);
			this.Name = "ctlNormalizeMusic";
			this.Load += new System.EventHandler(this.ctlNormalizeMusic_Load);
			this.VisibleChanged += new System.EventHandler(this.ctlNormalizeMusic_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
