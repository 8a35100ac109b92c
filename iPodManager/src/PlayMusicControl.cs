/*
 * Shows the music library as a five-column list, plays the selected row and keeps the transport
 * controls in step with playback. Actualize fills the rows from Playlist, and each row's Tag holds
 * its MusicFile. Play builds a Player for the first selected row, applies volume, balance and
 * mute, and starts timerUpdate. Each tick runs UpdateValues, which moves the position slider and
 * time labels and, at the end of a track, calls Stop and then PlayNext. PlayNext picks the next
 * row from playingIndex and the three mode flags and calls Play again. Removals and sort changes
 * write the library to storage through SaveLibrary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MusicPlayer;
using System.IO;
using MB.Controls;
using SecureStorage;

namespace iPod_Manager
{
	public class PlayMusicControl : BaseControl
	{

		/// <summary>
		/// Sonstiges
		/// </summary>
		public MusicLibrary Playlist;
		/// <summary>
		/// This holds the last query, trimmed and lower-cased, for continuing a search.
		/// </summary>
		String strLastSearch = "";
		/// <summary>
		/// Replaced each time Play creates a Player and null until then, so the handlers that use
		/// it outside Play check for null first. Stop leaves it assigned.
		/// </summary>
		private Player player;
		/// <summary>
		/// List-view row index of the track Play last started. PlayNext steps from it, and the back
		/// button adjusts it before calling PlayNext.
		/// </summary>
		private int playingIndex;
		/// <summary>
		/// The mode buttons keep these three flags consistent. Loop Track turns the other two off,
		/// and Shuffle turns Loop Track off and RepeatAll on. RepeatAll turns Loop Track off when
		/// switched on and Shuffle off when switched off. PlayNext reads all three.
		/// </summary>
		private Boolean RepeatSong = false;
		private Boolean RepeatAll = false;
		private Boolean Shuffle = false;
		/// <summary>
		/// Kept apart from the volume slider, so the slider still holds the level that unmuting and
		/// the next Play restore.
		/// </summary>
		private Boolean muted = false;
		/// <summary>
		/// This is set per track by Play and decides whether position dragging seeks.
		/// </summary>
		private Boolean isVBR = false; //mp3

		/// <summary>
		/// Eigene Komponenten
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Sub-items 0 to 4 are artist, title, album, genre and path, in the order Actualize adds
		/// them. The search and the tag editor read them by these indexes.
		/// </summary>
		private ListView listViewPlaylist;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		protected Label labelRemaining;
		protected Label labelElapsed;
		protected Label labelTitle;
		private ColorSlider colorSliderPosition;
		private ColorSlider colorSliderVolume;
		private ColorSlider colorSliderBalance;
		/// <summary>
		/// Runs only while a track plays, at the default interval since none is set. Play starts it
		/// and Stop halts it.
		/// </summary>
		private Timer timerUpdate;
		private PictureBox pbxPlay;
		private PictureBox pbxStop;
		private PictureBox pbxPreviousSong;
		private PictureBox pbxNextSong;
		private PictureBox pbxMute;
		private PictureBox pbxVolume;
		private PictureBox pbxBalanceR;
		private PictureBox pbxBalanceL;
		private PictureBox pbxShuffle;
		private PictureBox pbxRepeatAll;
		private PictureBox pbxRepeatSong;
		protected Label lblTitle;
		private ToolTip toolTip1;
		private TextBox txtSearch;
		public Glass.GlassButton glassButtonSearch;
		public Glass.GlassButton glassButtonEditTags;
		public Glass.GlassButton glassButtonDeleteFromPlaylist;
		/// <summary>
		/// Hidden and placed over the list view's area. Each Player receives it as the surface for
		/// video.
		/// </summary>
		private Panel pnlVideo;

		public PlayMusicControl()
		{
			// The designer text in these labels is only a layout placeholder, so they start empty
			// until a track plays.
			InitializeComponent();

			labelElapsed.Text = "";
			labelRemaining.Text = "";
			labelTitle.Text = "";
		}

		/// <summary>
		/// This rebuilds every row from Playlist.Files, so Playlist must be assigned first. Each
		/// row's Tag holds its MusicFile.
		/// </summary>
		public void Actualize()
		{
			int i = 0;
			// Sized to the library count so every row can be added with one AddRange call after
			// the old rows are cleared.
			ListViewItem[] itms = new ListViewItem[Playlist.Files.Count];
			ListViewItem itm;
			foreach (MusicFile f in Playlist.Files)
			{
				try
				{
					itm = new ListViewItem(f.Artist);
					itm.SubItems.Add(f.Title);
					itm.SubItems.Add(f.Album);
					itm.SubItems.Add(f.Genre);
					itm.SubItems.Add(f.Path);
					itm.Tag = f;
					itms[i] = itm;
					i++;
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error showing file in playlist: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Rebuilding replaces every row, so a stored playingIndex then refers to whatever
			// track sits at that row now.
			listViewPlaylist.Items.Clear();
			listViewPlaylist.Items.AddRange(itms);
		}

		private void listViewPlaylist_KeyUp(object sender, KeyEventArgs e)
		{
            // Delete removes the selected rows, Ctrl+A selects every row and Enter plays the first
            // selected one. KeyUp fires once on release, so holding a key does not repeat these
            // actions.
            if (e.KeyCode == Keys.Delete)
            {
                if (listViewPlaylist.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem i in listViewPlaylist.SelectedItems)
                    {
                        try
                        {
                            // The library entry is removed before the row, so a failed delete
                            // leaves the row visible.
                            Playlist.DeleteFile((MusicFile)i.Tag);
                            listViewPlaylist.Items.Remove(i);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error removing file from playlist: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // The library is saved on every Delete key press, even with nothing selected.
                this.SaveLibrary();
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                foreach (ListViewItem li in listViewPlaylist.Items)
                {
                    li.Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                this.Play();
            }
		}

		private void listViewPlaylist_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// A new sort order makes the next search start from the top instead of continuing
			// after the previous hit.
			strLastSearch = "";

			// Only columns 0 to 3 change the sort. A click on the Path column (index 4) saves and
			// redraws nothing, though strLastSearch was still cleared above.
			switch (e.Column)
			{
				case 0:
					Playlist.Sorting = MusicLibrary.SortingMode.ArtistTitleSorting;
					// Actualize lists Playlist.Files in the order the library returns for the new
					// sorting mode.
					SaveLibrary();
					Actualize();
					break;

				case 1:
					Playlist.Sorting = MusicLibrary.SortingMode.TitleArtistSorting;
					SaveLibrary();
					Actualize();
					break;

				case 2:
					Playlist.Sorting = MusicLibrary.SortingMode.AlbumArtistTitleSorting;
					SaveLibrary();
					Actualize();
					break;

				case 3:
					Playlist.Sorting = MusicLibrary.SortingMode.GenreArtistTitleSorting;
					SaveLibrary();
					Actualize();
					break;
			}
		}

		private void SaveLibrary()
		{
			// Every call writes the whole Playlist object under the key "Playlist", so a sort
			// change or removal is stored at once.
			Storage s = new Storage(true, "iPodManagerLibrary.bin");
			s.SaveObject("Playlist", Playlist);
		}

		private void glassButtonPlay_Click(object sender, EventArgs e)
		{
			this.Play();
		}

		private void listViewPlaylist_DoubleClick(object sender, EventArgs e)
		{
			this.Play();
		}

		private void Play()
		{
			// Nothing happens without a selection, so the play button, double-click and Enter all
			// depend on a row being selected.
			if (listViewPlaylist.SelectedItems.Count > 0)
			{
				// The previous player is stopped before a new one is created for the selected
				// file.
				this.Stop();
				try
				{
					// This is the row index in the list view, not a library position. Sorting or
					// removing rows changes which track it points to.
					playingIndex = listViewPlaylist.SelectedIndices[0];
					// Actualize put the MusicFile in the row's Tag. Its Path feeds the player, and
					// its Artist and Title form the caption.
					MusicFile mf = (MusicFile)listViewPlaylist.SelectedItems[0].Tag;
					player = new Player(mf.Path, pnlVideo);
                    // These are the list view's bounds, so the video panel covers the list
                    // exactly.
                    pnlVideo.Width = 546;
                    pnlVideo.Height = 300;

					listViewPlaylist.SelectedItems[0].EnsureVisible();
					player.Play();
					// Volume is applied after Play and honours the mute flag, so a muted session
					// stays silent on track change.
					player.Volume = muted ? 0 : colorSliderVolume.Value;
					player.Balance = colorSliderBalance.Value;
					labelTitle.Text = mf.Artist + " - " + mf.Title;
					this.colorSliderPosition.Enabled = true;
					// Position, Duration and the slider all count whole seconds; the cast drops
					// the fraction.
					colorSliderPosition.Maximum = (int)player.Duration;
					// From here each tick runs UpdateValues until Stop halts the timer.
					timerUpdate.Enabled = true;
					timerUpdate.Start();

					pbxPlay.Image = Properties.Resources.btnPlayOn;
					pbxStop.Image = Properties.Resources.btnStopOff;
					// Only a Typ equal to "MP3_VBR" sets the flag. Every other type leaves seeking
					// by the slider enabled.
					if (mf.Typ == "MP3_VBR") // only VBR is the prob.
					{
						isVBR = true;
					}
					else
					{
						isVBR = false;
					}
				}
				catch (Exception)
				{
					// A file the player cannot open or start is skipped, and the next track is
					// chosen by the current play mode. Loop Track would choose the same file
					// again, so playback ends there.
					if (!RepeatSong)
						this.PlayNext();
				}
			}
		}

		/// <summary>
		/// Picks the row to play after playingIndex and calls Play. Play calls back into PlayNext
		/// when a file cannot be opened, so a run of unplayable files is stepped over one by one.
		/// </summary>
		private void PlayNext()
		{
			// Play only uses SelectedItems[0], so the old selection is cleared first to make the
			// newly chosen row the only one.
			listViewPlaylist.SelectedIndices.Clear();
			try
			{
				// RepeatSong takes priority over Shuffle. With neither on, playback stops after
				// the last row unless RepeatAll is set.
				if (!RepeatSong && !Shuffle)
				{
					// Example: with 5 rows and row 4 playing, 4 + 1 is not below 5, so RepeatAll
					// decides between row 0 and stopping.
					if (playingIndex + 1 < listViewPlaylist.Items.Count)
					{
						listViewPlaylist.Items[playingIndex + 1].Selected = true;
						this.Play();
					}
					else
						if (RepeatAll)
						{
							listViewPlaylist.Items[0].Selected = true;
							this.Play();
						}
				}
				else
					if (RepeatSong)
					{
						// The same row is selected again, so the track restarts from its beginning
						// in a new Player.
						listViewPlaylist.Items[playingIndex].Selected = true;
						this.Play();
					}
					else
						if (Shuffle)
						{
							// A new generator is seeded from the clock on every call. The cast
							// keeps only the low 32 bits of the tick count.
							Random r = new Random((int)DateTime.Now.Ticks);
							// Any row can be picked, including the one that just played.
							listViewPlaylist.Items[r.Next(listViewPlaylist.Items.Count)].Selected = true;
							this.Play();
						}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error playing file: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void glassButtonStop_Click(object sender, EventArgs e)
		{
			this.Stop();
		}

		/// <summary>
		/// Puts the display into the stopped state. The Player object stays assigned, so the
		/// sliders and the mute button still reach it afterwards.
		/// </summary>
		private void Stop()
		{
			try
			{
				if (player != null)
				{
					player.Stop();
				}
				// With the timer stopped, UpdateValues runs no more end-of-track checks until Play
				// starts it again.
				timerUpdate.Stop();
				colorSliderPosition.Value = 0;
				labelTitle.Text = "";
				pbxPlay.Image = Properties.Resources.btnPlayOff;
				pbxStop.Image = Properties.Resources.btnStopOn;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error stopping playback: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void glassButtonForward_Click(object sender, EventArgs e)
		{
			this.PlayNext();
		}

		private void glassButtonBack_Click(object sender, EventArgs e)
		{
			// PlayNext advances one row past playingIndex, so stepping back two lands on the
			// previous track. Playing row 3 gives 1, and PlayNext then selects row 2. The floor of
			// -1 makes PlayNext select row 0 when the first row is already playing. Loop Track
			// makes PlayNext play playingIndex itself, so there it is one row further on.
			playingIndex -= 2;
			if (playingIndex < -1)
			{
				playingIndex = -1;
			}
			if (RepeatSong)
				playingIndex++;
			this.PlayNext();
		}

		/// <summary>
		/// Toggles mute without moving the volume slider. Unmuting sends the slider's current value
		/// to the player.
		/// </summary>
		private void glassButtonNoSound_Click(object sender, EventArgs e)
		{
			try
			{
				muted = !muted;
				// Without a player only the flag and icon change, and Play applies the flag when
				// the next track starts.
				if (player != null)
				{
					player.Volume = muted ? 0 : colorSliderVolume.Value;
				}
				if (muted)
				{
					this.pbxMute.Image = Properties.Resources.btnMuteOn;
				}
				else
				{
					this.pbxMute.Image = Properties.Resources.btnMuteOff;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error muting sound: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void glassButtonRepeat_Click(object sender, EventArgs e)
		{
			// Turning Loop Track off changes only its own icon. The other two modes stay off,
			// because turning it on had cleared them.
			RepeatSong = !RepeatSong;
			// Loop Track excludes the other two modes, so turning it on clears Shuffle and
			// RepeatAll.
			Shuffle = RepeatSong ? false : Shuffle;
			RepeatAll = RepeatSong ? false : RepeatAll;
			if (RepeatSong)
			{
				this.pbxRepeatSong.Image = Properties.Resources.btnRepeatSongOn;
				this.pbxRepeatAll.Image = Properties.Resources.btnRepeatAllOff;
				this.pbxShuffle.Image = Properties.Resources.btnShuffleOff;
			}
			else
			{
				this.pbxRepeatSong.Image = Properties.Resources.btnRepeatSongOff;
			}
		}

		private void glassButtonRepeatAll_Click(object sender, EventArgs e)
		{
			// Switching RepeatAll on turns Loop Track off, so the two never hold at once.
			RepeatAll = !RepeatAll;
			RepeatSong = RepeatAll ? false : RepeatSong;
			// Shuffle only lives alongside RepeatAll, so turning RepeatAll off also ends Shuffle.
			Shuffle = RepeatAll == false ? false : Shuffle;
			if (RepeatAll)
			{
				this.pbxRepeatAll.Image = Properties.Resources.btnRepeatAllOn;
				this.pbxRepeatSong.Image = Properties.Resources.btnRepeatSongOff;
			}
			else
			{
				this.pbxRepeatAll.Image = Properties.Resources.btnRepeatAllOff;
				this.pbxShuffle.Image = Properties.Resources.btnShuffleOff;
			}
		}

		private void glassButtonShuffle_Click(object sender, EventArgs e)
		{
			// Turning Shuffle off changes only its icon and leaves RepeatAll on.
			Shuffle = !Shuffle;
			RepeatSong = Shuffle ? false : RepeatSong;
			// Shuffle always forces RepeatAll on, so shuffled playback never ends by itself.
			RepeatAll = Shuffle ? true : RepeatAll;
			if (Shuffle)
			{
				this.pbxShuffle.Image = Properties.Resources.btnShuffleOn;
				this.pbxRepeatAll.Image = Properties.Resources.btnRepeatAllOn;
				this.pbxRepeatSong.Image = Properties.Resources.btnRepeatSongOff;
			}
			else
			{
				this.pbxShuffle.Image = Properties.Resources.btnShuffleOff;
			}
		}

		private void UpdatePlaymodeButtons()
		{
		}

		private void colorSliderPosition_Scroll(object sender, ScrollEventArgs e)
		{
			int iVal = colorSliderPosition.Value;
			try
			{
				if (player != null)
				{
					if (!isVBR)
					{
						// Exceptions from setting Position are swallowed by the empty catch, so a
						// failed seek leaves playback where it was.
						player.Position = colorSliderPosition.Value;
					}
					else
					{
						// For VBR files the slider drag does not seek. The next timer tick moves
						// the thumb back to the player position.
						colorSliderPosition.Value = iVal;
					}
				}
			}
			catch
			{
				// ignore
			}
		}
		private void colorSliderVolume_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				if (player != null)
				{
					// With no player the slider still moves, the mute flag and icon stay
					// unchanged, and Play applies the slider value later.
					player.Volume = colorSliderVolume.Value;
					// Moving the volume slider always ends mute.
					this.pbxMute.Image = Properties.Resources.btnMuteOff;
					this.muted = false;
				}
			}
			catch
			{
				// ignore
			}
		}
		private void colorSliderBalance_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				if (player != null)
				{
					// The slider value goes to the player unscaled.
					player.Balance = colorSliderBalance.Value;
				}
			}
			catch
			{
				// ignore
			}

		}

		private void timerUpdate_Tick(object sender, EventArgs e)
		{
			// A Windows Forms timer raises Tick on the UI thread, so UpdateValues takes its direct
			// branch from here.
			if (player != null)
			{
				this.UpdateValues();
			}
		}
		private void UpdateValues()
		{
			// The update is re-posted to the UI thread when called from another thread.
			if (!this.labelElapsed.InvokeRequired)
			{
				try
				{

					// The cast truncates, while Convert.ToInt32 below rounds to the nearest whole
					// second. At 64.6 s the slider shows 64 and the label "1:05".
					this.colorSliderPosition.Value = (int)player.Position;
					TimeSpan elapsed = new TimeSpan(0, 0, Convert.ToInt32(player.Position));
					// "{0,2}" pads to two characters with a space, which becomes "0". 65 s shows
					// "1:05". Only the Minutes component is shown.
					this.labelElapsed.Text = elapsed.Minutes + ":" + String.Format("{0,2}", elapsed.Seconds).Replace(" ", "0");

					// Example: duration 200 and position 135 leave 65 s, shown as "-1:05". A
					// remaining time of 3725 s shows as "-2:05", because the hour is dropped.
					TimeSpan remaining = new TimeSpan(0, 0, Convert.ToInt32(player.Duration - player.Position));
					this.labelRemaining.Text = "-" + remaining.Minutes + ":" + String.Format("{0,2}", remaining.Seconds).Replace(" ", "0");
					// This also catches a position that stays just short of the duration. Duration
					// 200.4 and position 200.0 leave 0.4 s, which rounds to 0 and shows "-0:00",
					// so the next track starts. The track is stopped first, so after the last one
					// the timer no longer runs.
					if (this.player.Position >= this.player.Duration || labelRemaining.Text == "-0:00")
					{
						this.Stop();
						this.PlayNext();
					}
				}
				catch { }
			}
			else
			{
				// BeginInvoke queues this same method on the label's thread and returns at once,
				// so the caller does not wait for the update.
				this.labelElapsed.BeginInvoke(new emtyDelegate(this.UpdateValues));
			}
		}

		/// <summary>
		/// Parameterless delegate matching UpdateValues, needed to pass it to BeginInvoke.
		/// </summary>
		private delegate void emtyDelegate();

		private void colorSliderBalance_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// A right click recentres balance in its -10 to 10 range.
				this.colorSliderBalance.Value = 0;
			}
		}

		private void PlayMusicControl_Load(object sender, EventArgs e)
		{

		}

		private void listViewPlaylist_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void glassButtonEditTags_Click(object sender, EventArgs e)
		{
			// Only the first selected row is edited, and the editor receives its path text rather
			// than its MusicFile.
			if (listViewPlaylist.SelectedItems.Count > 0)
			{
				// Sub-item 4 is the Path column.
				TagEditControl edit = new TagEditControl(listViewPlaylist.SelectedItems[0].SubItems[4].Text);
				// ShowDialog blocks until the editor closes. A form shown modally is not disposed
				// on close, which is why Dispose is called here.
				edit.ShowDialog();
				edit.Dispose();
			}
		}

		private void glassButtonDeleteFromPlaylist_Click(object sender, EventArgs e)
		{
			// Same removal loop as the Delete key in the list, reached through the Remove Music
			// button.
			if (listViewPlaylist.SelectedItems.Count > 0)
			{
                foreach (ListViewItem i in listViewPlaylist.SelectedItems)
                {
                    try
                    {
                        Playlist.DeleteFile((MusicFile)i.Tag);
                        listViewPlaylist.Items.Remove(i);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error removing file from playlist: \n\r\n\r" + ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
			}
			// Saved on every click, even with nothing selected.
			this.SaveLibrary();
		}

		private void glassButtonSearch_Click(object sender, EventArgs e)
		{
			// iStart is the row the first pass begins at, and iTmp counts how many query parts the
			// current row has matched.
			int iStart = 0, iTmp;
			string sSearch;
			string[] sParts;
			// The search is case-insensitive and every space-separated part must match.
			// Consecutive spaces give empty parts, which Contains always matches.
			sSearch = txtSearch.Text.Trim().ToLower();
			sParts = sSearch.Split(' '); //Parts of search

			// Input that is empty or only spaces becomes empty after Trim and returns here,
			// leaving strLastSearch and the selection as they were.
			if (sSearch.Length < 1)
				return;

			//Search from last Item if search is the same
			if (sSearch == strLastSearch && listViewPlaylist.SelectedItems.Count > 0)
			{
				// Repeating the same query continues from the row after the current hit, wrapping
				// to the top after the last row.
				iStart = listViewPlaylist.SelectedItems[0].Index + 1;
				if (iStart >= listViewPlaylist.Items.Count)
					iStart = 0;
			}
			//deselect prev. Item.
			while (listViewPlaylist.SelectedItems.Count > 0)
				listViewPlaylist.SelectedItems[0].Selected = false;
			// Stored only after the start row is chosen, so the comparison above saw the previous
			// query.
			strLastSearch = sSearch;

			// Pass 1 runs from iStart to the end and pass 2 from row 0. The "not found" message
			// appears only after both passes fail.
			for (int wrap = 1; wrap <= 2; wrap++) //search second time from first Item
			{
				// Example: the query "beat love" against a row with artist "Heartbeat" and title
				// "Lovesick" matches "beat" in the artist and "love" in the title. iTmp then
				// reaches 2 and that row is selected.
				for (int i = iStart; i < listViewPlaylist.Items.Count; i++)
				{
					iTmp = 0;
					foreach (string sPart in sParts)
					{
						// Columns are tried in the order artist, path, title, album. The first one
						// containing the part counts it, and the rest are skipped.
						if (listViewPlaylist.Items[i].Text.ToLower().Contains(sPart))
						{
							iTmp++;
							// GetUpperBound(0) + 1 is the number of parts, so this holds once
							// every part matched some column of the row.
							if (iTmp == sParts.GetUpperBound(0) + 1) //Every Part was found 
							{
								// The hit is scrolled into view and the list takes focus, so Enter
								// in the list then plays it.
								listViewPlaylist.Items[i].EnsureVisible();
								listViewPlaylist.Items[i].Focused = true;
								listViewPlaylist.Items[i].Selected = true;
								listViewPlaylist.Focus();
								return;
							}
							// Moving to the next part here counts each part at most once per row,
							// even if it matches several columns.
							continue;
						}
						//Search Pathname
						if (listViewPlaylist.Items[i].SubItems[4].Text.ToLower().Contains(sPart))
						{
							iTmp++;
							if (iTmp == sParts.GetUpperBound(0) + 1) //Every Part was found 
							{
								listViewPlaylist.Items[i].EnsureVisible();
								listViewPlaylist.Items[i].Focused = true;
								listViewPlaylist.Items[i].Selected = true;
								listViewPlaylist.Focus();
								return;
							}
							continue;
						}
						if (listViewPlaylist.Items[i].SubItems[1].Text.ToLower().Contains(sPart))
						{
							iTmp++;
							if (iTmp == sParts.GetUpperBound(0) + 1) //Every Part was found 
							{
								listViewPlaylist.Items[i].EnsureVisible();
								listViewPlaylist.Items[i].Focused = true;
								listViewPlaylist.Items[i].Selected = true;
								listViewPlaylist.Focus();
								return;
							}
							continue;
						}
						if (listViewPlaylist.Items[i].SubItems[2].Text.ToLower().Contains(sPart))
						{
							iTmp++;
							if (iTmp == sParts.GetUpperBound(0) + 1) //Every Part was found 
							{
								listViewPlaylist.Items[i].EnsureVisible();
								listViewPlaylist.Items[i].Focused = true;
								listViewPlaylist.Items[i].Selected = true;
								listViewPlaylist.Focus();
								return;
							}
						}
					}
				}
				// Pass 2 starts at row 0, so rows before iStart get checked and rows from iStart
				// on are checked a second time.
				iStart = 0;
			}
			// Reached only when neither pass returned.
			MessageBox.Show("Search finished without any results.", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Setting Handled stops Enter from reaching the text box.
			if (e.KeyChar == (char)Keys.Return)
			{
				e.Handled = true;
				// The search handler ignores its arguments, so null is passed.
				glassButtonSearch_Click(this, null);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the timer and tooltip, which InitializeComponent created with it, so
			// disposing it releases both.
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
            this.listViewPlaylist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.labelRemaining = new System.Windows.Forms.Label();
            this.labelElapsed = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.colorSliderPosition = new MB.Controls.ColorSlider();
            this.colorSliderVolume = new MB.Controls.ColorSlider();
            this.colorSliderBalance = new MB.Controls.ColorSlider();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.pbxRepeatSong = new System.Windows.Forms.PictureBox();
            this.pbxRepeatAll = new System.Windows.Forms.PictureBox();
            this.pbxShuffle = new System.Windows.Forms.PictureBox();
            this.pbxBalanceL = new System.Windows.Forms.PictureBox();
            this.pbxBalanceR = new System.Windows.Forms.PictureBox();
            this.pbxVolume = new System.Windows.Forms.PictureBox();
            this.pbxMute = new System.Windows.Forms.PictureBox();
            this.pbxNextSong = new System.Windows.Forms.PictureBox();
            this.pbxPreviousSong = new System.Windows.Forms.PictureBox();
            this.pbxStop = new System.Windows.Forms.PictureBox();
            this.pbxPlay = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.glassButtonSearch = new Glass.GlassButton();
            this.glassButtonEditTags = new Glass.GlassButton();
            this.glassButtonDeleteFromPlaylist = new Glass.GlassButton();
            this.pnlVideo = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRepeatSong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRepeatAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShuffle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBalanceL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBalanceR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNextSong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreviousSong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewPlaylist
            // 
            this.listViewPlaylist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewPlaylist.FullRowSelect = true;
            this.listViewPlaylist.HideSelection = false;
            this.listViewPlaylist.Location = new System.Drawing.Point(3, 70);
            this.listViewPlaylist.Name = "listViewPlaylist";
            this.listViewPlaylist.Size = new System.Drawing.Size(546, 300);
            this.listViewPlaylist.TabIndex = 23;
            this.listViewPlaylist.UseCompatibleStateImageBehavior = false;
            this.listViewPlaylist.View = System.Windows.Forms.View.Details;
            this.listViewPlaylist.SelectedIndexChanged += new System.EventHandler(this.listViewPlaylist_SelectedIndexChanged);
            this.listViewPlaylist.DoubleClick += new System.EventHandler(this.listViewPlaylist_DoubleClick);
            this.listViewPlaylist.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewPlaylist_ColumnClick);
            this.listViewPlaylist.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewPlaylist_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Artist:";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Title:";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Album:";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Genre:";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Path:";
            this.columnHeader5.Width = 122;
            // 
            // labelRemaining
            // 
            this.labelRemaining.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelRemaining.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRemaining.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(0)))));
            this.labelRemaining.Location = new System.Drawing.Point(447, 418);
            this.labelRemaining.Name = "labelRemaining";
            this.labelRemaining.Size = new System.Drawing.Size(92, 23);
            this.labelRemaining.TabIndex = 125;
            this.labelRemaining.Text = "-0:00";
            this.labelRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelElapsed
            // 
            this.labelElapsed.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelElapsed.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelElapsed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(0)))));
            this.labelElapsed.Location = new System.Drawing.Point(13, 417);
            this.labelElapsed.Name = "labelElapsed";
            this.labelElapsed.Size = new System.Drawing.Size(90, 23);
            this.labelElapsed.TabIndex = 124;
            this.labelElapsed.Text = "0:00";
            this.labelElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.labelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(125)))), ((int)(((byte)(238)))));
            this.labelTitle.Location = new System.Drawing.Point(3, 373);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(546, 23);
            this.labelTitle.TabIndex = 122;
            this.labelTitle.Text = "Artist - Title";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // colorSliderPosition
            // 
            this.colorSliderPosition.BackColor = System.Drawing.Color.Transparent;
            this.colorSliderPosition.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(165)))), ((int)(((byte)(14)))));
            this.colorSliderPosition.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(14)))));
            this.colorSliderPosition.BarPenColor = System.Drawing.Color.Yellow;
            this.colorSliderPosition.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorSliderPosition.DrawSemitransparentThumb = false;
            this.colorSliderPosition.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(0)))));
            this.colorSliderPosition.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(0)))));
            this.colorSliderPosition.LargeChange = ((uint)(5u));
            this.colorSliderPosition.Location = new System.Drawing.Point(13, 399);
            this.colorSliderPosition.Name = "colorSliderPosition";
            this.colorSliderPosition.Size = new System.Drawing.Size(526, 17);
            this.colorSliderPosition.SmallChange = ((uint)(1u));
            this.colorSliderPosition.TabIndex = 126;
            this.colorSliderPosition.Text = "colorSliderPosition";
            this.colorSliderPosition.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(204)))), ((int)(((byte)(18)))));
            this.colorSliderPosition.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(172)))));
            this.colorSliderPosition.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(150)))), ((int)(((byte)(23)))));
            this.colorSliderPosition.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.toolTip1.SetToolTip(this.colorSliderPosition, "Position");
            this.colorSliderPosition.Value = 0;
            this.colorSliderPosition.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSliderPosition_Scroll);
            // 
            // colorSliderVolume
            // 
            this.colorSliderVolume.BackColor = System.Drawing.Color.Transparent;
            this.colorSliderVolume.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(165)))), ((int)(((byte)(14)))));
            this.colorSliderVolume.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(14)))));
            this.colorSliderVolume.BarPenColor = System.Drawing.Color.Yellow;
            this.colorSliderVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorSliderVolume.DrawSemitransparentThumb = false;
            this.colorSliderVolume.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(165)))), ((int)(((byte)(14)))));
            this.colorSliderVolume.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(14)))));
            this.colorSliderVolume.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSliderVolume.LargeChange = ((uint)(10u));
            this.colorSliderVolume.Location = new System.Drawing.Point(390, 458);
            this.colorSliderVolume.Name = "colorSliderVolume";
            this.colorSliderVolume.Size = new System.Drawing.Size(108, 17);
            this.colorSliderVolume.SmallChange = ((uint)(1u));
            this.colorSliderVolume.TabIndex = 127;
            this.colorSliderVolume.Text = "colorSlider2";
            this.colorSliderVolume.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(204)))), ((int)(((byte)(18)))));
            this.colorSliderVolume.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(172)))));
            this.colorSliderVolume.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(150)))), ((int)(((byte)(23)))));
            this.colorSliderVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderVolume.ThumbSize = 10;
            this.toolTip1.SetToolTip(this.colorSliderVolume, "Volume");
            this.colorSliderVolume.Value = 100;
            this.colorSliderVolume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSliderVolume_Scroll);
            // 
            // colorSliderBalance
            // 
            this.colorSliderBalance.BackColor = System.Drawing.Color.Transparent;
            this.colorSliderBalance.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(165)))), ((int)(((byte)(14)))));
            this.colorSliderBalance.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(14)))));
            this.colorSliderBalance.BarPenColor = System.Drawing.Color.Yellow;
            this.colorSliderBalance.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorSliderBalance.DrawSemitransparentThumb = false;
            this.colorSliderBalance.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(165)))), ((int)(((byte)(14)))));
            this.colorSliderBalance.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(14)))));
            this.colorSliderBalance.LargeChange = ((uint)(2u));
            this.colorSliderBalance.Location = new System.Drawing.Point(41, 458);
            this.colorSliderBalance.Maximum = 10;
            this.colorSliderBalance.Minimum = -10;
            this.colorSliderBalance.Name = "colorSliderBalance";
            this.colorSliderBalance.Size = new System.Drawing.Size(94, 17);
            this.colorSliderBalance.SmallChange = ((uint)(1u));
            this.colorSliderBalance.TabIndex = 129;
            this.colorSliderBalance.Text = "colorSlider2";
            this.colorSliderBalance.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(204)))), ((int)(((byte)(18)))));
            this.colorSliderBalance.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(172)))));
            this.colorSliderBalance.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(150)))), ((int)(((byte)(23)))));
            this.colorSliderBalance.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderBalance.ThumbSize = 10;
            this.toolTip1.SetToolTip(this.colorSliderBalance, "Balance");
            this.colorSliderBalance.Value = 0;
            this.colorSliderBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSliderBalance_Scroll);
            this.colorSliderBalance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.colorSliderBalance_MouseDown);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // pbxRepeatSong
            // 
            this.pbxRepeatSong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxRepeatSong.Image = global::iPod_Manager.Properties.Resources.btnRepeatSongOff;
            this.pbxRepeatSong.Location = new System.Drawing.Point(216, 475);
            this.pbxRepeatSong.Name = "pbxRepeatSong";
            this.pbxRepeatSong.Size = new System.Drawing.Size(38, 23);
            this.pbxRepeatSong.TabIndex = 140;
            this.pbxRepeatSong.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxRepeatSong, "Loop Track");
            this.pbxRepeatSong.Click += new System.EventHandler(this.glassButtonRepeat_Click);
            // 
            // pbxRepeatAll
            // 
            this.pbxRepeatAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxRepeatAll.Image = global::iPod_Manager.Properties.Resources.btnRepeatAllOff;
            this.pbxRepeatAll.Location = new System.Drawing.Point(260, 475);
            this.pbxRepeatAll.Name = "pbxRepeatAll";
            this.pbxRepeatAll.Size = new System.Drawing.Size(38, 23);
            this.pbxRepeatAll.TabIndex = 139;
            this.pbxRepeatAll.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxRepeatAll, "Loop Playlist");
            this.pbxRepeatAll.Click += new System.EventHandler(this.glassButtonRepeatAll_Click);
            // 
            // pbxShuffle
            // 
            this.pbxShuffle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxShuffle.Image = global::iPod_Manager.Properties.Resources.btnShuffleOff;
            this.pbxShuffle.Location = new System.Drawing.Point(304, 475);
            this.pbxShuffle.Name = "pbxShuffle";
            this.pbxShuffle.Size = new System.Drawing.Size(38, 23);
            this.pbxShuffle.TabIndex = 138;
            this.pbxShuffle.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxShuffle, "Shuffle");
            this.pbxShuffle.Click += new System.EventHandler(this.glassButtonShuffle_Click);
            // 
            // pbxBalanceL
            // 
            this.pbxBalanceL.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbxBalanceL.Image = global::iPod_Manager.Properties.Resources.imgBalanceL;
            this.pbxBalanceL.Location = new System.Drawing.Point(7, 447);
            this.pbxBalanceL.Name = "pbxBalanceL";
            this.pbxBalanceL.Size = new System.Drawing.Size(28, 28);
            this.pbxBalanceL.TabIndex = 137;
            this.pbxBalanceL.TabStop = false;
            // 
            // pbxBalanceR
            // 
            this.pbxBalanceR.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbxBalanceR.Image = global::iPod_Manager.Properties.Resources.imgBalanceR;
            this.pbxBalanceR.Location = new System.Drawing.Point(141, 447);
            this.pbxBalanceR.Name = "pbxBalanceR";
            this.pbxBalanceR.Size = new System.Drawing.Size(28, 28);
            this.pbxBalanceR.TabIndex = 136;
            this.pbxBalanceR.TabStop = false;
            // 
            // pbxVolume
            // 
            this.pbxVolume.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbxVolume.Image = global::iPod_Manager.Properties.Resources.imgVolume;
            this.pbxVolume.Location = new System.Drawing.Point(504, 458);
            this.pbxVolume.Name = "pbxVolume";
            this.pbxVolume.Size = new System.Drawing.Size(24, 17);
            this.pbxVolume.TabIndex = 135;
            this.pbxVolume.TabStop = false;
            // 
            // pbxMute
            // 
            this.pbxMute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxMute.Image = global::iPod_Manager.Properties.Resources.btnMuteOff;
            this.pbxMute.Location = new System.Drawing.Point(390, 422);
            this.pbxMute.Name = "pbxMute";
            this.pbxMute.Size = new System.Drawing.Size(35, 35);
            this.pbxMute.TabIndex = 134;
            this.pbxMute.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxMute, "Mute");
            this.pbxMute.Click += new System.EventHandler(this.glassButtonNoSound_Click);
            // 
            // pbxNextSong
            // 
            this.pbxNextSong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxNextSong.Image = global::iPod_Manager.Properties.Resources.btnNextSongOff;
            this.pbxNextSong.Location = new System.Drawing.Point(333, 422);
            this.pbxNextSong.Name = "pbxNextSong";
            this.pbxNextSong.Size = new System.Drawing.Size(47, 47);
            this.pbxNextSong.TabIndex = 133;
            this.pbxNextSong.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxNextSong, "Next Track");
            this.pbxNextSong.Click += new System.EventHandler(this.glassButtonForward_Click);
            // 
            // pbxPreviousSong
            // 
            this.pbxPreviousSong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxPreviousSong.Image = global::iPod_Manager.Properties.Resources.btnPreviousSongOff;
            this.pbxPreviousSong.Location = new System.Drawing.Point(172, 422);
            this.pbxPreviousSong.Name = "pbxPreviousSong";
            this.pbxPreviousSong.Size = new System.Drawing.Size(47, 47);
            this.pbxPreviousSong.TabIndex = 132;
            this.pbxPreviousSong.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxPreviousSong, "Previous Track");
            this.pbxPreviousSong.Click += new System.EventHandler(this.glassButtonBack_Click);
            // 
            // pbxStop
            // 
            this.pbxStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxStop.Image = global::iPod_Manager.Properties.Resources.btnStopOff;
            this.pbxStop.Location = new System.Drawing.Point(280, 422);
            this.pbxStop.Name = "pbxStop";
            this.pbxStop.Size = new System.Drawing.Size(47, 47);
            this.pbxStop.TabIndex = 131;
            this.pbxStop.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxStop, "Stop");
            this.pbxStop.Click += new System.EventHandler(this.glassButtonStop_Click);
            // 
            // pbxPlay
            // 
            this.pbxPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxPlay.Image = global::iPod_Manager.Properties.Resources.btnPlayOff;
            this.pbxPlay.Location = new System.Drawing.Point(227, 422);
            this.pbxPlay.Name = "pbxPlay";
            this.pbxPlay.Size = new System.Drawing.Size(47, 47);
            this.pbxPlay.TabIndex = 130;
            this.pbxPlay.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxPlay, "Play");
            this.pbxPlay.Click += new System.EventHandler(this.glassButtonPlay_Click);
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
            this.lblTitle.TabIndex = 142;
            this.lblTitle.Text = "Play Media";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(3, 44);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(149, 20);
            this.txtSearch.TabIndex = 156;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // glassButtonSearch
            // 
            this.glassButtonSearch.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.glassButtonSearch.CornerRadius = 15;
            this.glassButtonSearch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonSearch.GlowColor = System.Drawing.Color.Red;
            this.glassButtonSearch.Location = new System.Drawing.Point(160, 40);
            this.glassButtonSearch.Name = "glassButtonSearch";
            this.glassButtonSearch.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSearch.Size = new System.Drawing.Size(81, 27);
            this.glassButtonSearch.TabIndex = 155;
            this.glassButtonSearch.Text = "Search";
            this.glassButtonSearch.ToolTipText = "Search selected folder and sub-folders for a music file";
            this.glassButtonSearch.Click += new System.EventHandler(this.glassButtonSearch_Click);
            // 
            // glassButtonEditTags
            // 
            this.glassButtonEditTags.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonEditTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.glassButtonEditTags.CornerRadius = 15;
            this.glassButtonEditTags.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonEditTags.GlowColor = System.Drawing.Color.Red;
            this.glassButtonEditTags.Location = new System.Drawing.Point(247, 40);
            this.glassButtonEditTags.Name = "glassButtonEditTags";
            this.glassButtonEditTags.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonEditTags.Size = new System.Drawing.Size(149, 27);
            this.glassButtonEditTags.TabIndex = 154;
            this.glassButtonEditTags.Text = "Edit Music Tags";
            this.glassButtonEditTags.ToolTipText = "Edit the tag information for a music file";
            this.glassButtonEditTags.Click += new System.EventHandler(this.glassButtonEditTags_Click);
            // 
            // glassButtonDeleteFromPlaylist
            // 
            this.glassButtonDeleteFromPlaylist.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonDeleteFromPlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.glassButtonDeleteFromPlaylist.CornerRadius = 15;
            this.glassButtonDeleteFromPlaylist.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonDeleteFromPlaylist.GlowColor = System.Drawing.Color.Red;
            this.glassButtonDeleteFromPlaylist.Location = new System.Drawing.Point(402, 40);
            this.glassButtonDeleteFromPlaylist.Name = "glassButtonDeleteFromPlaylist";
            this.glassButtonDeleteFromPlaylist.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonDeleteFromPlaylist.Size = new System.Drawing.Size(149, 27);
            this.glassButtonDeleteFromPlaylist.TabIndex = 153;
            this.glassButtonDeleteFromPlaylist.Text = "Remove Music";
            this.glassButtonDeleteFromPlaylist.ToolTipText = "Removes selected songs from the playlist";
            this.glassButtonDeleteFromPlaylist.Click += new System.EventHandler(this.glassButtonDeleteFromPlaylist_Click);
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = System.Drawing.Color.Black;
            this.pnlVideo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlVideo.Location = new System.Drawing.Point(3, 70);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(546, 300);
            this.pnlVideo.TabIndex = 157;
            this.pnlVideo.Visible = false;
            // 
            // PlayMusicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.Controls.Add(this.pnlVideo);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.glassButtonSearch);
            this.Controls.Add(this.glassButtonEditTags);
            this.Controls.Add(this.glassButtonDeleteFromPlaylist);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.colorSliderBalance);
            this.Controls.Add(this.pbxRepeatSong);
            this.Controls.Add(this.pbxRepeatAll);
            this.Controls.Add(this.pbxShuffle);
            this.Controls.Add(this.pbxBalanceL);
            this.Controls.Add(this.pbxBalanceR);
            this.Controls.Add(this.pbxVolume);
            this.Controls.Add(this.pbxMute);
            this.Controls.Add(this.pbxNextSong);
            this.Controls.Add(this.pbxPreviousSong);
            this.Controls.Add(this.pbxStop);
            this.Controls.Add(this.pbxPlay);
            this.Controls.Add(this.colorSliderVolume);
            this.Controls.Add(this.colorSliderPosition);
            this.Controls.Add(this.labelRemaining);
            this.Controls.Add(this.labelElapsed);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.listViewPlaylist);
            this.Name = "PlayMusicControl";
            this.Load += new System.EventHandler(this.PlayMusicControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxRepeatSong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRepeatAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShuffle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBalanceL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBalanceR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNextSong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreviousSong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPlay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

	}
}
