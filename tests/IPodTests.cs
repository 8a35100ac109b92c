/*
 * Tests the Copier against drives that the standin-ipod script builds in the working directory. It
 * covers copying MP3s in and reloading them, removing tracks, copying to a folder, backup, format
 * and restore, drive search, and the byte layout of the saved iTunesDB. The constructor gives each
 * test its own directory, so no drive carries over. TwoTracks builds the shared starting state,
 * and TrackBytes maps a track's Location to its file on the drive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using iPod_Musictransfer;
using iTunesDB;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that set up stand-ins for the whole process (iPods in the working directory, the CD
    /// drive variable) run one at a time.
    /// </summary>
    [CollectionDefinition("StandIns", DisableParallelization = true)]
    public class StandInCollection
    {
    }

    [Collection("StandIns")]
    public class IPodTests
    {
        public IPodTests()
        {
            // A fresh directory for each test, so each test starts without a drive.
            Environment.CurrentDirectory = Media.NewFolder();
        }

        /// <summary>
        /// Runs stubs/standin-ipod in the working directory.
        /// </summary>
        public static void StandIn(string arguments)
        {
            // The script sits beside the test assembly and runs through sh. Its path is quoted,
            // and the arguments follow as given, such as "E" or "G remove".
            Media.Run("sh", "\"" + Path.Combine(Path.GetDirectoryName(typeof(IPodTests).Assembly.Location), "standin-ipod") + "\" " + arguments);
        }

        /// <summary>
        /// Copies a 2-second tagged MP3 at 128 kbps, then a 3-second untagged one at 192 kbps, and
        /// saves. The tests rely on this order: tracks[0] is the tagged one.
        /// </summary>
        private static Copier TwoTracks(string folder)
        {
            StandIn("E");
            Copier copier = new Copier("E", "000A270012345678");
            copier.CopyToiPod(Media.Mp3(folder, "b.mp3", 2, "-b 128 --tt Second --ta Band --tl Album --tg Rock"));
            copier.CopyToiPod(Media.Mp3(folder, "plain.mp3", 3, "-b 192"));
            copier.SaveDataBase();
            return copier;
        }

        /// <summary>
        /// Example: ":iPod_Control:Music:F12:ABCD.mp3" becomes "\iPod_Control\Music\F12\ABCD.mp3".
        /// Substring(1) drops the leading backslash, and "E:\" goes in front.
        /// </summary>
        private static byte[] TrackBytes(iTunesTrackItem track)
        {
            return File.ReadAllBytes("E:\\" + track.Location.Replace(":", "\\").Substring(1));
        }

        [Fact]
        public void CopiedTracksAreSeenByANewCopier()
        {
            string folder = Media.NewFolder();
            TwoTracks(folder);
            // A new Copier reads the database back from the drive, so every check below tests what
            // SaveDataBase wrote.
            List<iTunesTrackItem> tracks = new Copier("E", "000A270012345678").DataBase.TrackList.Tracks;

            Assert.Equal(2, tracks.Count);
            Assert.Equal("Second", tracks[0].Title);
            Assert.Equal("Band", tracks[0].Artist);
            Assert.Equal("Album", tracks[0].Album);
            Assert.Equal("Rock", tracks[0].Genre);
            // Ranges around 2000 and 3000 for the 2- and 3-second files, because the encoded MP3
            // does not last exactly the requested time.
            Assert.InRange(tracks[0].Length, 1950, 2150);
            Assert.Equal(128, tracks[0].Bitrate);
            Assert.Equal(TrackType.Audio, tracks[0].Typ);
            // The untagged file takes its file name without the extension as its title.
            Assert.Equal("plain", tracks[1].Title);
            Assert.InRange(tracks[1].Length, 2950, 3150);
            Assert.NotEqual(tracks[0].ID, tracks[1].ID);
            // The file lands under a folder F00 to F49 and keeps the source's bytes.
            Assert.Matches(@"^:iPod_Control:Music:F[0-4][0-9]:\w+\.mp3$", tracks[1].Location);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "plain.mp3")), TrackBytes(tracks[1]));
        }

        [Fact]
        public void RemovedTrackIsGoneAfterSaving()
        {
            Copier copier = TwoTracks(Media.NewFolder());
            int first = copier.DataBase.TrackList.Tracks[0].ID;
            int second = copier.DataBase.TrackList.Tracks[1].ID;
            // IndexOf takes a track ID and gives its position in the list, or -1 for an ID not in
            // the list.
            Assert.Equal(1, copier.DataBase.TrackList.IndexOf(second));
            Assert.Equal(-1, copier.DataBase.TrackList.IndexOf(second + first + 1));

            copier.DataBase.TrackList.RemoveTrack(first);
            copier.SaveDataBase();
            iTunesTrackList reloaded = new Copier("E", "").DataBase.TrackList;
            Assert.Equal(1, reloaded.Tracks.Count);
            Assert.Equal(-1, reloaded.IndexOf(first));
            Assert.Equal(0, reloaded.IndexOf(second));
        }

        [Fact]
        public void CopyToPCWritesArtistDashTitle()
        {
            Copier copier = TwoTracks(Media.NewFolder());
            string target = Media.NewFolder();
            // Track 0, "Second" by "Band", is written as "Artist - Title.mp3" with unchanged
            // bytes.
            copier.CopyToPC(0, target);
            Assert.Equal(TrackBytes(copier.DataBase.TrackList.Tracks[0]), File.ReadAllBytes(Path.Combine(target, "Band - Second.mp3")));
        }

        [Fact]
        public void BackupFormatRestoreGivesTheTracksBack()
        {
            Copier copier = TwoTracks(Media.NewFolder());
            // A file at the drive root, so the test can show that backup and restore carry more
            // than music and the database.
            File.WriteAllText("E:\\Settings.ipm", "<settings/>");
            byte[] music = TrackBytes(copier.DataBase.TrackList.Tracks[1]);
            string backup = Path.Combine(Media.NewFolder(), "iPodBackup.iPod");
            List<double> progress = new List<double>();

            // Progress runs from 0 to 100. The result counts 2 tracks and 4 files, and it must
            // serialize to XML.
            BackupResult result = Copier.Backup("E", backup, new Action<double>(progress.Add));
            Assert.Equal(2, result.Tracks);
            Assert.Equal(4, result.Files);
            Assert.Equal(0, progress[0]);
            Assert.Equal(100, progress[progress.Count - 1]);
            new System.Xml.Serialization.XmlSerializer(typeof(BackupResult)).Serialize(new MemoryStream(), result);

            // Answering clicks Yes on the confirmation box that FormatIPod shows.
            MainMenuTests.Answering(System.Windows.Forms.DialogResult.Yes, () => Copier.FormatIPod(IntPtr.Zero, "E", true));
            Assert.Empty(new Copier("E", "").DataBase.TrackList.Tracks);
            Assert.False(File.Exists("E:\\" + copier.DataBase.TrackList.Tracks[1].Location.Replace(":", "\\").Substring(1)));

            // Deleting the settings file first shows that Restore brings it back. The progress
            // list still holds the backup's values, so only its last entry is checked.
            File.Delete("E:\\Settings.ipm");
            Copier.Restore("E", backup, new Action<double>(progress.Add));
            List<iTunesTrackItem> tracks = new Copier("E", "").DataBase.TrackList.Tracks;
            Assert.Equal(2, tracks.Count);
            Assert.Equal(music, TrackBytes(tracks[1]));
            Assert.Equal("<settings/>", File.ReadAllText("E:\\Settings.ipm"));
            Assert.Equal(100, progress[progress.Count - 1]);
        }

        [Fact]
        public void SearchIPodFindsTheStandIn()
        {
            // With no drive yet, SearchIPod reports "NO". CheckIPod takes the drive root with its
            // backslash.
            Assert.Equal("NO", Copier.SearchIPod());
            Assert.False(Copier.CheckIPod("G:\\"));
            StandIn("G");
            Assert.True(Copier.CheckIPod("G:\\"));
            Assert.Equal("G", Copier.SearchIPod());
            StandIn("G remove");
            Assert.Equal("NO", Copier.SearchIPod());
        }

        [Fact]
        public void DatabaseChunksHoldTheSizesAndCountsTheyClaim()
        {
            TwoTracks(Media.NewFolder());
            byte[] db = File.ReadAllBytes("E:\\iPod_Control\\iTunes\\iTunesDB");
            // at reads a 32-bit int at an offset, and tag reads a 4-character chunk name. A
            // chunk's header length is at +4, and its total length, children included, is at +8.
            Func<int, int> at = offset => BitConverter.ToInt32(db, offset);
            Func<int, string> tag = offset => Encoding.ASCII.GetString(db, offset, 4);

            Assert.Equal("mhbd", tag(0));
            // In mhbd, +4 is the header length, which is also where the first mhsd starts; +20
            // holds the mhsd count, 2.
            Assert.Equal(db.Length, at(8));
            Assert.Equal(2, at(20));
            int mhsd1 = at(4);
            // Total lengths chain the sections. The second mhsd starts where the first ends, and
            // it must end at the file's end. Offset +12 gives the section type, 1 then 2.
            int mhsd2 = mhsd1 + at(mhsd1 + 8);
            Assert.Equal(db.Length, mhsd2 + at(mhsd2 + 8));
            Assert.Equal(new object[] { "mhsd", 1, "mhsd", 2 }, new object[] { tag(mhsd1), at(mhsd1 + 12), tag(mhsd2), at(mhsd2 + 12) });

            int mhlt = mhsd1 + at(mhsd1 + 4);
            Assert.Equal("mhlt", tag(mhlt));
            Assert.Equal(2, at(mhlt + 8));
            int pos = mhlt + at(mhlt + 4);
            List<int> ids = new List<int>();
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal("mhit", tag(pos));
                ids.Add(at(pos + 16));
                int mhod = pos + at(pos + 4);
                // An mhit keeps its mhod count at +12 and its ID at +16. Each mhod's total is 40
                // plus the string length at +28, for example 40 + 12 = 52. The mhods must end
                // exactly at the mhit's total length.
                for (int m = 0; m < at(pos + 12); m++)
                {
                    Assert.Equal("mhod", tag(mhod));
                    Assert.Equal(40 + at(mhod + 28), at(mhod + 8));
                    mhod += at(mhod + 8);
                }
                Assert.Equal(pos + at(pos + 8), mhod);
                pos = mhod;
            }
            // The last mhit must end exactly where the playlist section begins.
            Assert.Equal(mhsd2, pos);

            int mhlp = mhsd2 + at(mhsd2 + 4);
            Assert.Equal("mhlp", tag(mhlp));
            // Exactly one playlist: an mhyp with its byte at +20 set to 1 and 2 items at +16,
            // running to the end of the file.
            Assert.Equal(1, at(mhlp + 8));
            int mhyp = mhlp + at(mhlp + 4);
            Assert.Equal("mhyp", tag(mhyp));
            Assert.Equal(1, db[mhyp + 20]);
            Assert.Equal(2, at(mhyp + 16));
            Assert.Equal(db.Length, mhyp + at(mhyp + 8));
            pos = mhyp + at(mhyp + 4);
            // The one chunk after the mhyp header is skipped by its total length; the mhips follow
            // it.
            pos += at(pos + 8);
            foreach (int id in ids)
            {
                Assert.Equal("mhip", tag(pos));
                // Each mhip names a track ID at +24, in track-list order, and an mhod follows its
                // header.
                Assert.Equal(id, at(pos + 24));
                Assert.Equal("mhod", tag(pos + at(pos + 4)));
                pos += at(pos + 8);
            }
            Assert.Equal(db.Length, pos);
        }
    }
}
