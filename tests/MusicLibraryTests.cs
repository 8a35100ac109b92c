/*
 * Checks MusicLibrary's four sorting modes and its lookups. Each test fills a library with
 * MusicFile objects made by the File helper, then reads back the order of their paths or the
 * answers of the Contains methods.
 */
using System.Linq;
using iPod_Manager;
using Xunit;

namespace Tests
{
    public class MusicLibraryTests
    {
        private static MusicFile File(string path, string artist, string title, string album = "", string genre = "")
        {
            MusicFile file = new MusicFile(path, title);
            file.Artist = artist;
            file.Album = album;
            file.Genre = genre;
            return file;
        }

        private static string[] Paths(MusicLibrary library)
        {
            return library.Files.Select(f => f.Path).ToArray();
        }

        [Fact]
        public void SortingModesOrderTheFilesAndKeepEqualKeys()
        {
            MusicLibrary library = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
            library.AddFile(File("b", "Zed", "Alpha", "One", "Rock"));
            library.AddFile(File("a", "Abba", "Song", "Two", "Jazz"));
            MusicFile twin = File("c", "Abba", "Song", "Three", "Blues");
            // The same instance is added twice, yet only three paths appear, so the second add of
            // one object leaves a single entry.
            library.AddFile(twin);
            library.AddFile(twin);
            // a and c tie on Abba / Song and keep their order of adding, ahead of b (Zed).
            Assert.Equal(new[] { "a", "c", "b" }, Paths(library));

            library.Sorting = MusicLibrary.SortingMode.TitleArtistSorting;
            // Sorting reorders the files at once. Title Alpha (b) comes before Song (a, c); albums
            // One, Three, Two give b, c, a; genres Blues, Jazz, Rock give c, a, b.
            Assert.Equal(new[] { "b", "a", "c" }, Paths(library));
            library.Sorting = MusicLibrary.SortingMode.AlbumArtistTitleSorting;
            Assert.Equal(new[] { "b", "c", "a" }, Paths(library));
            library.Sorting = MusicLibrary.SortingMode.GenreArtistTitleSorting;
            Assert.Equal(new[] { "c", "a", "b" }, Paths(library));

            library.DeleteFile(twin);
            Assert.False(library.ContainsMusicFile(twin));
            Assert.True(library.ContainsFile("a"));
            // Path lookup is case-sensitive.
            Assert.False(library.ContainsFile("A"));
        }

        [Fact]
        public void ContainsArtistTitleAlbumTreatsNullEmptyAndUnreadableAlike()
        {
            MusicLibrary library = new MusicLibrary(MusicLibrary.SortingMode.ArtistTitleSorting);
            library.AddFile(File("a", "Abba", "Song", "Gold"));
            MusicFile untagged = File("b", "UNREADABLE TAGS", "track", null);
            // Artist "UNREADABLE TAGS" with a null album matches queries whose artist and album
            // are empty or null, as the last two checks show.
            library.AddFile(untagged);

            // Arguments go as artist, album, title. All three must match, and a null title matches
            // nothing here.
            Assert.True(library.ContainsArtistTitleAlbum("Abba", "Gold", "Song"));
            Assert.False(library.ContainsArtistTitleAlbum("Abba", "Gold", "Other"));
            Assert.False(library.ContainsArtistTitleAlbum("Abba", "Gold", null));
            Assert.False(library.ContainsArtistTitleAlbum("Abba", "Silver", "Song"));
            Assert.False(library.ContainsArtistTitleAlbum("Bee", "Gold", "Song"));
            Assert.True(library.ContainsArtistTitleAlbum("", "", "track"));
            Assert.True(library.ContainsArtistTitleAlbum(null, null, "track"));
        }
    }
}
