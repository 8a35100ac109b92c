/*
 * Drives the screens of MainMenu through their private handlers and checks what each one changes
 * on the window, the player, the iPod database on drive E and the stored settings and playlist.
 * Field reads members by name, Call invokes handlers, Pump lets the window handle pending work for
 * a number of milliseconds, and Answering replies to a dialog raised inside an action and returns
 * text for comparison, or null when no dialog appears. A menu built with "NO" has no iPod. Tests
 * that need one set up drive E with IPodWithTwoTracks before building the menu with
 * Copier.SearchIPod(). The one hot-plug test sets the drive up afterwards instead. Helpers such as
 * Show and Playlist prepare a screen before the handlers are called.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iPod_Manager;
using iPod_Musictransfer;
using MusicPlayer;
using Xunit;
using MainMenu = iPod_Manager.MainMenu;

namespace Tests
{
    /// <summary>
    /// Each screen's job through its own handlers, as MainMenu joins the screens.
    /// </summary>
    public partial class MainMenuTests
    {
        /// <summary>
        /// Shows the window with one screen on it, as its button does, so its lists select and sort.
        /// </summary>
        private static T Show<T>(MainMenu menu, string screen) where T : Control
        {
            // Every test that shows the window sets this flag before Show, as the restore tests
            // also do.
            menu.blSplashShown = true;
            menu.Show();
            T control = Field<T>(menu, screen);
            control.Visible = true;
            // The pause lets the window handle the visibility change before the caller reads the
            // control's lists.
            Pump(100);
            return control;
        }

        private static ListView IPodList(MainMenu menu)
        {
            // The delete screen's list is where these tests read the tracks the menu has loaded
            // from the iPod.
            return Field<DeleteFromiPodControl>(menu, "deleteFromiPodControl1").listViewIPod;
        }

        private static string[] Titles(ListView list)
        {
            // Sub-item 1 is the title column, so for the playlist this returns titles such as
            // "One" and not artists.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        private static void Select(ListView list, params int[] rows)
        {
            // Every row not named is deselected, so Select(list) with no rows clears the
            // selection.
            foreach (ListViewItem item in list.Items)
                item.Selected = rows.Contains(item.Index);
        }

        /// <summary>
        /// A playlist screen holding songs of 5 s by "Abba", "Bee" and "Cat", titled "One" to "Three".
        /// </summary>
        private static PlayMusicControl Playlist(MainMenu menu)
        {
            PlayMusicControl screen = Show<PlayMusicControl>(menu, "playMusicControl1");
            string folder = Media.NewFolder();
            string[] artists = { "Abba", "Bee", "Cat" };
            string[] titles = { "One", "Two", "Three" };
            for (int i = 0; i < 3; i++)
            {
                // Each file lasts 5 s, which is why the position slider's maximum is expected to
                // be 5.
                MusicFile file = new MusicFile(Media.Mp3(folder, titles[i] + ".mp3", 5), titles[i]);
                file.Artist = artists[i];
                screen.Playlist.AddFile(file);
            }
            // Actualize is called once, after all three files are added and before any test reads
            // listViewPlaylist.
            screen.Actualize();
            return screen;
        }

        private static string Playing(PlayMusicControl screen)
        {
            // The label shows "Artist - Title" for the song playing, for example "Abba - One", and
            // is empty once playback stops.
            return Field<Label>(screen, "labelTitle").Text;
        }

        [Fact]
        public void AnIPodConnectedAndRemovedWhileRunningIsShownAndDropped()
        {
            // The menu is built before drive E is set up, so the iPod must be picked up while the
            // window is running.
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                IPodWithTwoTracks();
                // 1.5 s of pumping gives the menu time to notice the new drive before its lists
                // are checked.
                Pump(1500);
                Assert.True(menu.blIpodConnected);
                Assert.Equal(2, IPodList(menu).Items.Count);
                // The rip wizard gets the iPod's drive letter and falls back to "NO", the same
                // value passed when no iPod is present.
                Assert.Equal("E", Field<CreateMusicControl>(menu, "createMusicControl1").DriveLetter);

                // This signals that drive E has been removed.
                IPodTests.StandIn("E remove");
                Pump(1500);
                Assert.False(menu.blIpodConnected);
                Assert.Empty(IPodList(menu).Items);
                // After removal, copying to the iPod and the iPod autostart option are both
                // disabled, and the iPod lists are emptied.
                Assert.False(Field<TransferToIpod>(menu, "transferToIpod1").glassButtonCopyToIPod.Enabled);
                Assert.Equal("NO", Field<CreateMusicControl>(menu, "createMusicControl1").DriveLetter);
                Assert.False(Field<CheckBox>(Field<SettingsControl>(menu, "settingsCtl"), "checkBoxiPodAutostart").Enabled);
            }
        }

        [Fact]
        public void PlayMusicPlaysStepsPausesAndStops()
        {
            using (MainMenu menu = new MainMenu("NO"))
            {
                PlayMusicControl screen = Playlist(menu);
                ListView list = Field<ListView>(screen, "listViewPlaylist");
                Select(list, 0);
                // Pressing Return on a selected row plays it, the same as the play button.
                Call(screen, "listViewPlaylist_KeyUp", list, new KeyEventArgs(Keys.Return));
                Assert.Equal("Abba - One", Playing(screen));
                Player player = Field<Player>(screen, "player");
                Assert.True(player.PlayingState == Microsoft.DirectX.AudioVideoPlayback.StateFlags.Running);
                Assert.Equal(5, Field<MB.Controls.ColorSlider>(screen, "colorSliderPosition").Maximum);

                // Forward and back move one row in playlist order: from "One" to "Two" and back.
                Call(screen, "glassButtonForward_Click", null, EventArgs.Empty);
                Assert.Equal("Bee - Two", Playing(screen));
                Call(screen, "glassButtonBack_Click", null, EventArgs.Empty);
                Assert.Equal("Abba - One", Playing(screen));
                Call(screen, "glassButtonStop_Click", null, EventArgs.Empty);
                Assert.Equal("", Playing(screen));
                Assert.True(Field<Player>(screen, "player").PlayingState == Microsoft.DirectX.AudioVideoPlayback.StateFlags.Stopped);
            }
        }

        [Fact]
        public void PlayModesDecideWhatFollowsTheLastSong()
        {
            using (MainMenu menu = new MainMenu("NO"))
            {
                PlayMusicControl screen = Playlist(menu);
                ListView list = Field<ListView>(screen, "listViewPlaylist");
                // Row 2 is "Three", the last song. With no repeat mode, stepping past it leaves
                // nothing selected.
                Select(list, 2);
                Call(screen, "glassButtonPlay_Click", null, EventArgs.Empty);
                Call(screen, "glassButtonForward_Click", null, EventArgs.Empty);
                Assert.Empty(list.SelectedItems);

                // With Repeat All on, forward from "Three" wraps to row 0, "Abba - One".
                Call(screen, "glassButtonRepeatAll_Click", null, EventArgs.Empty);
                Call(screen, "glassButtonForward_Click", null, EventArgs.Empty);
                Assert.Equal("Abba - One", Playing(screen));

                // Repeat switches Repeat All off, and forward then stays on the current song
                // instead of moving to "Two".
                Call(screen, "glassButtonRepeat_Click", null, EventArgs.Empty);
                Assert.False(Field<bool>(screen, "RepeatAll"));
                Call(screen, "glassButtonForward_Click", null, EventArgs.Empty);
                Assert.Equal("Abba - One", Playing(screen));

                // Shuffle turns Repeat All on and Repeat Song off. Clicking Repeat All afterwards
                // turns Shuffle off, so the modes switch one another.
                Call(screen, "glassButtonShuffle_Click", null, EventArgs.Empty);
                Assert.True(Field<bool>(screen, "RepeatAll"));
                Assert.False(Field<bool>(screen, "RepeatSong"));
                Call(screen, "glassButtonRepeatAll_Click", null, EventArgs.Empty);
                Assert.False(Field<bool>(screen, "Shuffle"));

                // The last song ends by itself: playback stops and a row chosen then stays chosen.
                Select(list, 2);
                Call(screen, "glassButtonPlay_Click", null, EventArgs.Empty);
                // Setting the slider to 5, the song's full length, and running its scroll handler
                // seeks to the end, so the song finishes during the pumps.
                Field<MB.Controls.ColorSlider>(screen, "colorSliderPosition").Value = 5;
                Call(screen, "colorSliderPosition_Scroll", null, null);
                Pump(500);
                // Row 0 is chosen between the two pumps, so the later pump checks that the end of
                // the song does not clear that choice.
                Select(list, 0);
                Pump(500);
                Assert.Single(list.SelectedItems);
                Assert.Equal("", Playing(screen));

                // Loop Track on a file that cannot be opened ends playback.
                File.Delete(((MusicFile)list.Items[0].Tag).Path);
                Call(screen, "glassButtonRepeat_Click", null, EventArgs.Empty);
                Call(screen, "glassButtonPlay_Click", null, EventArgs.Empty);
                Assert.Equal("", Playing(screen));
            }
        }

        [Fact]
        public void PlayMusicSlidersAndMuteReachThePlayer()
        {
            using (MainMenu menu = new MainMenu("NO"))
            {
                PlayMusicControl screen = Playlist(menu);
                Select(Field<ListView>(screen, "listViewPlaylist"), 1);
                Call(screen, "glassButtonPlay_Click", null, EventArgs.Empty);
                Player player = Field<Player>(screen, "player");

                // The scroll handlers copy slider values to the player unchanged: volume 40 and
                // balance -4.
                Field<MB.Controls.ColorSlider>(screen, "colorSliderVolume").Value = 40;
                Call(screen, "colorSliderVolume_Scroll", null, null);
                Assert.Equal(40, player.Volume);
                // The first mute sets the volume to 0, and the second restores the 40 it had
                // before.
                Call(screen, "glassButtonNoSound_Click", null, EventArgs.Empty);
                Assert.Equal(0, player.Volume);
                Call(screen, "glassButtonNoSound_Click", null, EventArgs.Empty);
                Assert.Equal(40, player.Volume);

                Field<MB.Controls.ColorSlider>(screen, "colorSliderBalance").Value = -4;
                Call(screen, "colorSliderBalance_Scroll", null, null);
                Assert.Equal(-4, player.Balance);

                Field<MB.Controls.ColorSlider>(screen, "colorSliderPosition").Value = 3;
                Call(screen, "colorSliderPosition_Scroll", null, null);
                // The player keeps running after the seek to 3 s, so up to 0.3 s later is
                // accepted.
                Assert.InRange(player.Position, 3, 3.3);
            }
        }

        [Fact]
        public void PlaylistKeysSortAndSearch()
        {
            using (MainMenu menu = new MainMenu("NO"))
            {
                PlayMusicControl screen = Playlist(menu);
                ListView list = Field<ListView>(screen, "listViewPlaylist");

                // Clicking column 1 sorts by title as strings: "One", "Three", "Two".
                Call(screen, "listViewPlaylist_ColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "One", "Three", "Two" }, Titles(list));

                // "o" matches the titles "One" and "Two" but no artist. Each click moves to the
                // next match and wraps around: One, Two, then One again.
                Field<TextBox>(screen, "txtSearch").Text = "o";
                Call(screen, "glassButtonSearch_Click", null, EventArgs.Empty);
                Assert.Equal("One", list.SelectedItems[0].SubItems[1].Text);
                Call(screen, "glassButtonSearch_Click", null, EventArgs.Empty);
                Assert.Equal("Two", list.SelectedItems[0].SubItems[1].Text);
                Call(screen, "glassButtonSearch_Click", null, EventArgs.Empty);
                Assert.Equal("One", list.SelectedItems[0].SubItems[1].Text);
                // Each word may match a different column. "cat" matches the artist and "thr" the
                // title, which leaves only "Cat - Three".
                Field<TextBox>(screen, "txtSearch").Text = "cat thr";
                Call(screen, "glassButtonSearch_Click", null, EventArgs.Empty);
                Assert.Equal("Three", list.SelectedItems[0].SubItems[1].Text);

                // Delete removes the selected row, "Three", leaving "One" and "Two".
                Call(screen, "listViewPlaylist_KeyUp", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "One", "Two" }, Titles(list));
                // Ctrl+A selects both remaining rows, so the button below deletes them all.
                Call(screen, "listViewPlaylist_KeyUp", list, new KeyEventArgs(Keys.A | Keys.Control));
                Assert.Equal(2, list.SelectedItems.Count);
                Call(screen, "glassButtonDeleteFromPlaylist_Click", null, EventArgs.Empty);
                Assert.Empty(list.Items);
                // The emptied playlist is also saved in iPodManagerLibrary.bin, not only cleared
                // on screen.
                Assert.Empty(((MusicLibrary)new SecureStorage.Storage(true, "iPodManagerLibrary.bin").LoadObject("Playlist")).Files);
            }
        }

        [Fact]
        public void TransferToIPodCopiesThroughTheTimer()
        {
            IPodWithTwoTracks();
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                TransferToIpod screen = Field<TransferToIpod>(menu, "transferToIpod1");
                // The LAME-style options give the new song a 128 kbps bitrate, the title "New" and
                // the artist "Mid".
                screen.FilesToCopyToIPod.Enqueue(Media.Mp3(Media.NewFolder(), "new.mp3", 1, "-b 128 --tt New --ta Mid"));
                // OnCopyToIPod passes the screen's queue on to menu.FilesToCopy, which then holds
                // the one file.
                Call(screen, "OnCopyToIPod", EventArgs.Empty);
                Assert.Equal(1, menu.FilesToCopy.Count);
                // Timer ticks are run here by hand, up to 20 of them 200 ms apart, until the
                // status reads "Done".
                for (int tick = 0; tick < 20 && screen.lblStatus.Text != "Done"; tick++)
                {
                    Call(menu, "timerCopyToIPod_Tick", null, EventArgs.Empty);
                    Pump(200);
                }
                Assert.Equal("Done", screen.lblStatus.Text);
                // The list is sorted by artist: Abba's "Song", Mid's "New", then Zed's "Alpha".
                Assert.Equal(new[] { "Song", "New", "Alpha" }, Titles(IPodList(menu)));
                Assert.Equal(3, new Copier("E", "").DataBase.TrackList.Tracks.Count);
            }
        }

        [Fact]
        public void TransferFromIPodRowsCarryTheirDatabasePosition()
        {
            IPodWithTwoTracks();
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                ListViewItem abba = Field<TransferFromIpod>(menu, "transferFromIpod1").listViewIPod.Items[0];
                string folder = Media.NewFolder();
                // The row's MusicFile carries the ID that CopyToPC uses to find the track in the
                // database. The copy is named "Artist - Title.mp3".
                Field<Copier>(menu, "copier").CopyToPC(((MusicFile)abba.Tag).ID, folder);
                Assert.True(File.Exists(Path.Combine(folder, "Abba - Song.mp3")));
            }
        }

        [Fact]
        public void DeleteFromIPodSearchSortAndDelete()
        {
            IPodWithTwoTracks();
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                DeleteFromiPodControl screen = Show<DeleteFromiPodControl>(menu, "deleteFromiPodControl1");
                // Sorting by title puts "Alpha" before "Song", the opposite of the artist order
                // Zed and Abba.
                Call(screen, "listViewIPod_ColumnClick", null, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Alpha", "Song" }, Titles(screen.listViewIPod));

                Field<TextBox>(screen, "txtSearch").Text = "abba song";
                Call(screen, "glassButtonSearch_Click", null, EventArgs.Empty);
                Assert.Equal("Song", screen.listViewIPod.SelectedItems[0].SubItems[1].Text);
                // The row's MusicFile keeps the database track in its Tag, so the test can check
                // the file and ID after the delete.
                iTunesDB.iTunesTrackItem song = (iTunesDB.iTunesTrackItem)((MusicFile)screen.listViewIPod.SelectedItems[0].Tag).Tag;

                Call(menu, "DeleteFromiPod", null, EventArgs.Empty);
                Assert.Equal(new[] { "Alpha" }, Titles(screen.listViewIPod));
                // The stored Location uses colons as separators. For example, ":a:b.mp3" becomes
                // "\a\b.mp3", then "a\b.mp3", and is checked as "E:\a\b.mp3".
                Assert.False(File.Exists("E:\\" + song.Location.Replace(":", "\\").Substring(1)));
                Assert.Equal(-1, new Copier("E", "").DataBase.TrackList.IndexOf(song.ID));

                // Deleting with no row selected must leave the delete button enabled, so the
                // screen stays usable.
                Select(screen.listViewIPod);
                Call(menu, "DeleteFromiPod", null, EventArgs.Empty);
                Assert.True(screen.glassButtonDeleteFromIPod.Enabled);
            }
        }

        [Fact]
        public void SyncIPodWithFolderKeepsMatchesAndCopiesTheFolder()
        {
            IPodWithTwoTracks();
            string folder = Media.NewFolder();
            // a.mp3 has the same title and artist as the iPod's "Song". The second file has no
            // tags, and its title comes from the text after " - " in its name.
            Media.Mp3(folder, "a.mp3", 1, "-b 128 --tt Song --ta Abba");
            Media.Mp3(folder, " - untagged.mp3", 1);
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                // A copy has just drained the queue; until the copy timer sees it, it holds the iPod.
                // Should the sync wait past 5 s, the flag is cleared from outside so the test ends.
                TransferToIpod screen = Field<TransferToIpod>(menu, "transferToIpod1");
                screen.FilesToCopyToIPod.Enqueue(Media.Mp3(Media.NewFolder(), "new.mp3", 1, "-b 128 --tt New"));
                Call(screen, "OnCopyToIPod", EventArgs.Empty);
                Call(menu, "CopyToIPod");
                // The flag is read and written with the same binding flags that Field uses.
                System.Reflection.FieldInfo copying = typeof(MainMenu).GetField("copying", Members);
                bool waitedOn = false;
                // The timer fires once, 5 s after it is created. Disposing it when Sync2Ipod
                // returns early stops the callback. If the callback runs while syncing is still
                // false, waitedOn becomes true and the test fails. Clearing copying then lets the
                // sync finish anyway.
                using (new System.Threading.Timer(delegate { waitedOn = !Field<bool>(menu, "syncing"); copying.SetValue(menu, false); }, null, 5000, System.Threading.Timeout.Infinite))
                    menu.Sync2Ipod(folder);
                Assert.False(waitedOn);
                string[] titles = new Copier("E", "").DataBase.TrackList.Tracks.Select(t => t.Title).ToArray();
                // Sync removes "Alpha", which the folder lacks, keeps the matched "Song" only
                // once, and adds " - untagged". The screen list then matches the database.
                Assert.DoesNotContain("Alpha", titles);
                Assert.Single(titles, "Song");
                Assert.Contains(" - untagged", titles);
                Assert.Equal(titles.Length, IPodList(menu).Items.Count);
            }
        }

        [Fact]
        public void SyncFolderWithIPodCopiesWhatTheFolderLacks()
        {
            IPodWithTwoTracks();
            string folder = Media.NewFolder();
            Media.Mp3(folder, "a.mp3", 1, "-b 128 --tt Song --ta Abba");
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                // a.mp3 matches "Song", so only "Alpha" is copied, named "Zed - Alpha.mp3".
                menu.Sync2Folder(folder);
                // Ordinal order puts the capital "Z" before the lowercase "a".
                Assert.Equal(new[] { "Zed - Alpha.mp3", "a.mp3" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
            }
        }

        [Fact]
        public void FormatAsksThenEmptiesTheIPodLists()
        {
            IPodWithTwoTracks();
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                // Answering No leaves both tracks in the database, and Yes then empties both the
                // list and the database.
                Assert.Equal("Format iPod", Answering(DialogResult.No, () => Call(menu, "pbxFormatIpod_Click_1", null, EventArgs.Empty)));
                Assert.Equal(2, new Copier("E", "").DataBase.TrackList.Tracks.Count);
                Answering(DialogResult.Yes, () => Call(menu, "pbxFormatIpod_Click_1", null, EventArgs.Empty));
                Assert.Empty(IPodList(menu).Items);
                Assert.Empty(new Copier("E", "").DataBase.TrackList.Tracks);
            }
        }

        [Fact]
        public void RestoreFromTheWindowRunsAgain()
        {
            IPodWithTwoTracks();
            string backup = Path.Combine(Media.NewFolder(), "iPodBackup.iPod");
            // The backup is taken while the iPod still holds its two tracks, and each run restores
            // those two.
            Copier.Backup("E", backup, new Action<double>(delegate { }));
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                menu.blSplashShown = true;
                menu.Show();
                for (int run = 0; run < 2; run++)
                {
                    Answering(DialogResult.Yes, () => Call(menu, "pbxFormatIpod_Click_1", null, EventArgs.Empty));
                    // Restore runs on a background thread while this thread pumps the window for
                    // up to 100 × 100 ms. A second run checks that a restore can follow an earlier
                    // one.
                    System.Threading.Thread restore = new System.Threading.Thread(file => Call(menu, "Restore", file));
                    restore.IsBackground = true;
                    restore.Start(backup);
                    for (int wait = 0; wait < 100 && restore.IsAlive; wait++)
                        Pump(100);
                    Assert.False(restore.IsAlive);
                    Assert.Equal(2, new Copier("E", "").DataBase.TrackList.Tracks.Count);
                }
            }
        }

        [Fact]
        public void RestoreFromAFileThatIsNoBackupHidesTheStatusPanel()
        {
            IPodWithTwoTracks();
            string wrong = Path.Combine(Media.NewFolder(), "x.iPod");
            // A plain text file stands where a backup is expected. The error dialog is answered,
            // and the thread must end with the status panel hidden.
            File.WriteAllText(wrong, "no backup");
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                menu.blSplashShown = true;
                menu.Show();
                System.Threading.Thread restore = new System.Threading.Thread(file => Call(menu, "Restore", file));
                restore.IsBackground = true;
                Assert.Equal("Unhandled Exception", Answering(DialogResult.OK, delegate
                {
                    restore.Start(wrong);
                    for (int wait = 0; wait < 100 && restore.IsAlive; wait++)
                        Pump(100);
                }));
                Assert.False(restore.IsAlive);
                Assert.False(Field<StatusControl>(menu, "statusCtl").Visible);
            }
        }

        [Fact]
        public void SettingsKeepTheIPodsAutostartAndTheProgramsChoices()
        {
            IPodTests.StandIn("E");
            // Deleting the stored settings first means the values read afterwards come only from
            // this test.
            SecureStorage.Storage.DeleteFile("iPodManagerSettings.bin");
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                SettingsControl screen = Field<SettingsControl>(menu, "settingsCtl");
                Field<CheckBox>(screen, "checkBoxiPodAutostart").Checked = true;
                // The iPod autostart choice is written to Settings.ipm on drive E as soon as the
                // box is checked.
                Assert.Contains("<Autostart>true</Autostart>", File.ReadAllText("E:\\Settings.ipm"));
                Field<CheckBox>(screen, "checkBoxAutostart").Checked = true;
                Field<CheckBox>(screen, "checkBoxAutostartMode").Checked = true;
                Field<CheckBox>(screen, "checkBoxWebsiteLaunch").Checked = true;
                // Unchecking program autostart also clears autostart mode, which was checked, so
                // both are stored as false, while WebsiteLaunch stays true.
                Field<CheckBox>(screen, "checkBoxAutostart").Checked = false;
            }
            // The settings are read after the menu is disposed, from the same file the menu saved
            // to.
            SecureStorage.Storage stored = new SecureStorage.Storage(true, "iPodManagerSettings.bin");
            Assert.Equal(false, stored.LoadObject("AutoStartApp"));
            Assert.Equal(false, stored.LoadObject("AutoStartMode"));
            Assert.Equal(true, stored.LoadObject("WebsiteLaunch"));
            SecureStorage.Storage.DeleteFile("iPodManagerSettings.bin");
        }

        [Fact]
        public void ConvertToMp3EncodesTheListedWaves()
        {
            string wav = Media.Wav(Media.NewFolder(), "take.wav", 1);
            using (MainMenu menu = new MainMenu("NO"))
            {
                WavToMp3 screen = Field<WavToMp3>(menu, "wavToMp31");
                screen.listBoxFiles.Items.Add(wav);
                // Quality index 2 gives 192 kbps, and the MP3 is written next to the WAV with its
                // extension changed.
                screen.comboBoxQuality.SelectedIndex = 2;
                Call(screen, "glassButtonConvert_Click", null, EventArgs.Empty);
                Assert.Equal("Done", screen.lblStatus.Text);
                Assert.Equal(192, TagLib.File.Create(Path.ChangeExtension(wav, ".mp3")).Properties.AudioBitrate);
            }
        }

        [Fact]
        public void RipWizardNamesTagsAndHandsOnTheFiles()
        {
            IPodTests.StandIn("E");
            string disc = Media.NewFolder();
            Media.Wav(disc, "01.wav", 1);
            Media.Wav(disc, "02.wav", 1);
            Media.Wav(disc, "03.wav", 1);
            // Drive Q is mapped to a folder of three 1 s WAV files, which the wizard lists as
            // "Track 1" to "Track 3".
            Environment.SetEnvironmentVariable(CD_Ripper.CDDrive.Variable, "Q=" + disc);
            string output = Media.NewFolder();
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                CreateMusicControl wizard = Show<CreateMusicControl>(menu, "createMusicControl1");
                CheckedListBox tracks = Field<CheckedListBox>(wizard, "checkedListBoxCDTracks");
                Assert.Equal(new object[] { "Track 1", "Track 2", "Track 3" }, tracks.Items.Cast<object>().ToArray());
                tracks.SetItemChecked(0, true);
                tracks.SetItemChecked(1, true);
                tracks.SetItemChecked(2, true);
                Call(wizard, "glassButtonNext_Click", null, EventArgs.Empty);

                Field<TextBox>(wizard, "textBoxCDOutputfolder").Text = output;
                Field<TextBox>(wizard, "textBoxCDAlbumTitle").Text = "Album";
                Field<TextBox>(wizard, "textBoxCDArtist").Text = "Ann";
                Field<TextBox>(wizard, "textBoxCDTitle").Text = "Intro";
                // Saving the tag applies the album, artist and title to track 1, the first of the
                // checked tracks.
                Call(wizard, "glassButtonCDSaveTag_Click", null, EventArgs.Empty);
                // No file can be named after this title, so track 2 keeps its ripped name.
                Field<TextBox>(wizard, "textBoxCDArtist").Text = "";
                Field<TextBox>(wizard, "textBoxCDTitle").Text = "A/B";
                Call(wizard, "glassButtonCDStartRip_Click", null, EventArgs.Empty);
                Assert.Equal("Invalid Inputs", Answering(DialogResult.OK, delegate
                {
                    // The rip runs while the pump waits up to 100 × 200 ms for the tagging panel.
                    // The "Invalid Inputs" dialog that appears is answered OK.
                    for (int wait = 0; wait < 100 && !Field<TableLayoutPanel>(wizard, "tableLayoutPanelRipCDTag").Visible; wait++)
                        Pump(200);
                }));

                string first = output + "\\Ann - Intro.mp3";
                string second = output + "\\Track 2.mp3";
                // Track 3 got no tags of its own, so its name starts with the album title, since
                // no artist is set.
                string third = output + "\\Album - Track 3.mp3";
                Assert.Equal(new[] { first, second, third }, wizard.RippedFiles);
                TagLib.Tag tag = TagLib.File.Create(first).Tag;
                // Track numbers 1 to 3 are written in rip order, even into the file that kept its
                // ripped name.
                Assert.Equal(new object[] { "Ann", "Intro", "Album", 1u }, new object[] { tag.FirstPerformer, tag.Title, tag.Album, tag.Track });
                Assert.Equal(2u, TagLib.File.Create(second).Tag.Track);
                Assert.Equal(3u, TagLib.File.Create(third).Tag.Track);

                ComboBox genres = Field<ComboBox>(wizard, "comboBoxRipCDTaggingGenre");
                // Going Next and Back must not add the genre list to the combo box again, so its
                // count stays at TagLib's genre count.
                Assert.Equal(TagLib.Genres.Audio.Length, genres.Items.Count);
                Call(wizard, "glassButtonNext_Click", null, EventArgs.Empty);
                Call(wizard, "glassButtonBack_Click", null, EventArgs.Empty);
                Assert.Equal(TagLib.Genres.Audio.Length, genres.Items.Count);
                Call(wizard, "glassButtonNext_Click", null, EventArgs.Empty);
                Field<CheckBox>(wizard, "checkBoxRipCDAddToLibrary").Checked = true;
                Field<CheckBox>(wizard, "checkBoxRipCDAddToIPod").Checked = true;
                Call(wizard, "glassButtonNext_Click", null, EventArgs.Empty);
                // Checking both boxes hands the three files, in rip order, to the iPod copy queue
                // and to the playlist. The saved library file then holds three entries.
                Assert.Equal(new[] { first, second, third }, menu.FilesToCopy.Cast<string>().ToArray());
                MusicLibrary playlist = Field<PlayMusicControl>(menu, "playMusicControl1").Playlist;
                Assert.True(playlist.ContainsFile(first) && playlist.ContainsFile(second) && playlist.ContainsFile(third));
                Assert.Equal(3, ((MusicLibrary)new SecureStorage.Storage(true, "iPodManagerLibrary.bin").LoadObject("Playlist")).Files.Count);
            }
        }

        [Fact]
        public void NormalizeScreensAdjustTheChosenFolderAndFiles()
        {
            NormalizerTests.PlaceStandIn();
            string folder = Media.NewFolder();
            string song = Media.Mp3(folder, "song.mp3", 1);
            byte[] before = File.ReadAllBytes(song);
            using (MainMenu menu = new MainMenu("NO"))
            {
                ctlNormalizeFolder folderScreen = Show<ctlNormalizeFolder>(menu, "ctlNormalizeFolder1");
                // With no folder chosen, the folder screen only reports "Selected Folder Invalid".
                Assert.Equal("Selected Folder Invalid", Answering(DialogResult.OK, () => Call(folderScreen, "glassButtonNormalizeMusic_Click", null, EventArgs.Empty)));
                TreeView tree = Field<TreeView>(Field<FileBrowser.Browser>(folderScreen, "flbFileBrowser"), "tree");
                // The node's Tag carries the folder path. Selecting the new last node makes that
                // folder the browser's choice.
                tree.Nodes.Add(folder).Tag = folder;
                tree.SelectedNode = tree.Nodes[tree.Nodes.Count - 1];
                Call(folderScreen, "glassButtonNormalizeMusic_Click", null, EventArgs.Empty);
                Assert.Equal("Done", Field<Label>(folderScreen, "lblStatus").Text);
                byte[] normalized = File.ReadAllBytes(song);
                // Normalizing rewrites the file, so its bytes must differ from before.
                Assert.NotEqual(before, normalized);

                ctlNormalizeMusic musicScreen = Show<ctlNormalizeMusic>(menu, "ctlNormalizeMusic1");
                FileBrowser.Browser browser = Field<FileBrowser.Browser>(musicScreen, "flbFileBrowser");
                tree = Field<TreeView>(browser, "tree");
                tree.Nodes.Add(folder).Tag = folder;
                tree.SelectedNode = tree.Nodes[tree.Nodes.Count - 1];
                ((ListViewItem)Field<ListView>(browser, "list").Items[0]).Selected = true;
                Call(musicScreen, "glassButtonNormalizeMusic_Click", null, EventArgs.Empty);
                Assert.Equal("Done", Field<Label>(musicScreen, "lblStatus").Text);
            }
        }

        [Fact]
        public void AddFileNamesAnUntitledSongAfterItsFile()
        {
            // The file has no tags, and its name has nothing before " - ", so its title must come
            // from the rest of the name, "untitled".
            string song = Media.Mp3(Media.NewFolder(), " - untitled.mp3", 1);
            using (MainMenu menu = new MainMenu("NO"))
            {
                TransferToIpod transfer = Field<TransferToIpod>(menu, "transferToIpod1");
                ctlNormalizeMusic music = Field<ctlNormalizeMusic>(menu, "ctlNormalizeMusic1");
                ctlNormalizeFolder folder = Field<ctlNormalizeFolder>(menu, "ctlNormalizeFolder1");
                // Fresh libraries make Single check that each AddFile added exactly one file.
                transfer.Library = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
                music.Library = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
                folder.Library = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
                // Null means none of the three AddFile calls raised a dialog.
                Assert.Null(Answering(DialogResult.OK, delegate
                {
                    transfer.AddFile(song);
                    music.AddFile(song);
                    folder.AddFile(song);
                }));
                foreach (MusicLibrary library in new[] { transfer.Library, music.Library, folder.Library })
                    Assert.Equal("untitled", library.Files.Single().Title);
            }
        }

        [Fact]
        public void TagEditorSavesTheEditedTags()
        {
            string song = Media.Mp3(Media.NewFolder(), "song.mp3", 1, "-b 128 --tt Old --ta Singer");
            using (TagEditControl editor = new TagEditControl(song))
            {
                Assert.Equal("Old", editor.textBoxTitle.Text);
                Assert.Equal("Singer", editor.textBoxArtist.Text);
                editor.textBoxTitle.Text = "New";
                editor.comboBoxGenre.Text = "Jazz";
                editor.numericUpDownYear.Value = 1999;
                // The tags are saved on the button click and then read back from the file after
                // the editor is disposed.
                Call(editor, "glassButtonSave_Click", null, EventArgs.Empty);
            }
            TagLib.Tag tag = TagLib.File.Create(song).Tag;
            Assert.Equal(new object[] { "New", "Singer", "Jazz", 1999u }, new object[] { tag.Title, tag.FirstPerformer, tag.FirstGenre, tag.Year });
        }
    }
}
