/*
 * Checks three taggers by editing tags, saving, and then opening the file again with a new
 * instance, so the asserts read what reached disk. Media builds the sample files in a fresh
 * folder. Beyond round trips, the tests check that unsuitable files are refused. They also check
 * that an M4A save that cannot fit leaves the file byte for byte as it was.
 */
using System;
using System.IO;
using MP3_Ripper;
using Xunit;

namespace Tests
{
    public class TaggerTests
    {
        /// <summary>
        /// These options are passed to Media.Mp3. The asserts expect --tt back as title, --ta as
        /// artist, --tl as album, --tg as genre, --ty as year, --tn as track, and 128 as bitrate.
        /// </summary>
        private const string Tags = "-b 128 --add-id3v2 --tt Old --ta Singer --tl Record --tg Rock --ty 2001 --tn 3";

        [Fact]
        public void TaggerReadsAndSavesTheTags()
        {
            string mp3 = Media.Mp3(Media.NewFolder(), "song.mp3", 1, Tags);
            Tagger tagger = new Tagger(mp3);
            Assert.Equal("Old", tagger.Tag.Title);
            // Performers and Genres are arrays, so only the first entry is compared.
            Assert.Equal("Singer", tagger.Tag.Performers[0]);
            Assert.Equal("Record", tagger.Tag.Album);
            Assert.Equal("Rock", tagger.Tag.Genres[0]);
            // Year and Track are unsigned, hence the u suffix on the expected values.
            Assert.Equal(2001u, tagger.Tag.Year);
            Assert.Equal(3u, tagger.Tag.Track);

            tagger.Tag.Title = "New";
            tagger.Tag.Performers = new string[] { "Band" };
            tagger.Tag.Album = "Album";
            tagger.Tag.Genres = new string[] { "Jazz" };
            tagger.Tag.Year = 1999;
            tagger.Tag.Track = 7;
            tagger.Save();

            Tagger again = new Tagger(mp3);
            Assert.Equal("New", again.Tag.Title);
            Assert.Equal("Band", again.Tag.Performers[0]);
            Assert.Equal("Album", again.Tag.Album);
            Assert.Equal("Jazz", again.Tag.Genres[0]);
            Assert.Equal(1999u, again.Tag.Year);
            Assert.Equal(7u, again.Tag.Track);
        }

        [Fact]
        public void ID3TaggerOldReadsBothVersionsAndSavesChanges()
        {
            string mp3 = Media.Mp3(Media.NewFolder(), "song.mp3", 1, Tags);
            ID3TaggerOld tagger = new ID3TaggerOld(mp3);
            Assert.True(tagger.HasV1Tags() && tagger.HasV2Tags());
            Assert.Equal("Old", tagger.TagV1.Title);
            Assert.Equal("Singer", tagger.TagV2.Artist);
            Assert.Equal("Rock", tagger.TagV1.Genre);
            Assert.Equal(3, tagger.TagV1.Track);
            Assert.Equal(2001, tagger.TagV2.Year);
            Assert.Equal(128, tagger.Bitrate);
            Assert.Equal(44100, tagger.SamplingRate);
            // Length is checked within a band of 950 to 1150 rather than exactly.
            Assert.InRange(tagger.Length, 950, 1150);

            // V1 and V2 get different titles, so the reread shows that each version is saved on
            // its own.
            tagger.TagV1.Title = "Title One";
            tagger.TagV2.Title = "Title Two";
            tagger.TagV2.Album = "Second";
            tagger.TagV2.Track = 9;
            Assert.True(tagger.SaveTags());

            ID3TaggerOld again = new ID3TaggerOld(mp3);
            Assert.Equal("Title One", again.TagV1.Title);
            Assert.Equal("Title Two", again.TagV2.Title);
            Assert.Equal("Second", again.TagV2.Album);
            Assert.Equal(9, again.TagV2.Track);
            // The V1 artist was not edited, so it must survive the save.
            Assert.Equal("Singer", again.TagV1.Artist);
        }

        [Fact]
        public void ID3TaggerOldRefusesOtherFiles()
        {
            string folder = Media.NewFolder();
            // ThrowsAny accepts any exception for the WAV file. The empty file below must throw
            // exactly FileLoadException, since Throws rejects derived types.
            Assert.ThrowsAny<Exception>(() => new ID3TaggerOld(Media.Wav(folder, "song.wav", 1)));
            string empty = Path.Combine(folder, "empty.mp3");
            File.WriteAllBytes(empty, new byte[0]);
            Assert.Throws<FileLoadException>(() => new ID3TaggerOld(empty));
        }

        [Fact]
        public void AACTaggerOldReadsAndSavesMp4Tags()
        {
            string m4a = Media.M4a(Media.NewFolder(), "song.m4a", "Old Title", "Old Artist");
            AACTaggerOld tagger = new AACTaggerOld(m4a);
            Assert.Equal("Old Title", tagger.Tag.Title);
            Assert.Equal("Old Artist", tagger.Tag.Artist);
            Assert.Equal(2000, tagger.Tag.DurationInMS);

            // The new title is longer than the old one, so the save must handle a tag that grows.
            tagger.Tag.Title = "A Longer New Title";
            tagger.Tag.Album = "Album";
            tagger.Tag.Genre = "Jazz";
            tagger.Tag.Track = 4;
            tagger.Tag.TracksTotal = 12;
            tagger.Tag.Year = 1999;
            tagger.SaveTags();

            MP3_Ripper.MP4_Tag tag = new AACTaggerOld(m4a).Tag;
            Assert.Equal("A Longer New Title", tag.Title);
            Assert.Equal("Old Artist", tag.Artist);
            Assert.Equal("Album", tag.Album);
            Assert.Equal("Jazz", tag.Genre);
            Assert.Equal(4, tag.Track);
            Assert.Equal(12, tag.TracksTotal);
            Assert.Equal(1999, tag.Year);
            // The path differs from a readable file only in its extension. It must throw exactly
            // Exception, not a subtype.
            Assert.Throws<Exception>(() => new AACTaggerOld(Path.ChangeExtension(m4a, ".mp3")));
        }

        [Fact]
        public void AACTaggerOldReadsOtherLayoutsAndSavesOnlyWhatFits()
        {
            string folder = Media.NewFolder();
            // This sample takes a full date string and the extra true argument. Its year is
            // expected to be 2008, the leading part of that date.
            string first = Media.M4a(folder, "first.m4a", "Title", "Artist", "2008-05-12T07:00:00Z", true);
            AACTaggerOld tagger = new AACTaggerOld(first);
            Assert.Equal(2008, tagger.Tag.Year);
            string title = new string('t', 300);
            tagger.Tag.Title = title;
            tagger.SaveTags();
            Assert.Equal(title, new AACTaggerOld(first).Tag.Title);
            // TagLib must read the same 300-character title, showing that the rewritten file is
            // still readable by another library.
            Assert.Equal(title, TagLib.File.Create(first).Tag.Title);

            // Behind this moov there is room for 256 more bytes before the music data.
            string m4a = Media.M4a(folder, "song.m4a", "Title", "Artist");
            byte[] before = File.ReadAllBytes(m4a);
            tagger = new AACTaggerOld(m4a);
            // The 400 comment characters alone exceed the 256 bytes of room, so the save must
            // throw IOException.
            tagger.Tag.Comments = new string('c', 400);
            Assert.Throws<IOException>(() => tagger.SaveTags());
            // Comparing every byte shows that the failed save wrote nothing.
            Assert.Equal(before, File.ReadAllBytes(m4a));
        }
    }
}
