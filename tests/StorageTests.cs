/*
 * Checks that Storage keeps objects and passwords in an isolated-storage file. Each test writes
 * through one instance, then reads through a fresh Storage on the same file name, so only what was
 * stored can satisfy the asserts. A new GUID in each name keeps tests apart.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using SecureStorage;
using Xunit;

namespace Tests
{
    public class StorageTests
    {
        [Fact]
        public void SavedObjectIsReadBackByNewStorage()
        {
            string name = "test-" + Guid.NewGuid().ToString("N") + ".bin";
            try
            {
                new Storage(true, name).SaveObject("Playlist", "a value");
                Storage again = new Storage(true, name);
                Assert.True(again.Contains("Playlist"));
                Assert.Equal("a value", again.LoadObject("Playlist"));
                // An absent key yields null rather than throwing.
                Assert.Null(again.LoadObject("missing"));
            }
            finally
            {
                Storage.DeleteFile(name);
            }
        }

        [Fact]
        public void CheckPasswordTellsRightFromWrongAndUnknown()
        {
            string name = "test-" + Guid.NewGuid().ToString("N") + ".bin";
            try
            {
                new Storage(true, name).SavePassword("user", "secret");
                Storage again = new Storage(true, name);
                Assert.True(again.CheckPassword("user", "secret"));
                // This password differs from the saved "secret" only in case, so the check is
                // expected to be case sensitive.
                Assert.False(again.CheckPassword("user", "Secret"));
                // A user never saved must also give false, not an exception.
                Assert.False(again.CheckPassword("nobody", "secret"));
            }
            finally
            {
                Storage.DeleteFile(name);
            }
        }

        [Fact]
        public void FileHoldingOtherTypesIsNotReadAndIsKeptAside()
        {
            string name = "test-" + Guid.NewGuid().ToString("N") + ".bin";
            try
            {
                Storage first = new Storage(true, name);
                first.SaveObject("Version", new Version(1, 2));
                // Fetches the store that the test expects the file to live in, so the file's raw
                // bytes can be read directly.
                IsolatedStorageFile store = MainMenuTests.Field<IsolatedStorageFile>(first, "storage");
                byte[] written = Read(store, name);
                Storage again = new Storage(true, name);
                // The fresh Storage is expected to skip the saved Version entry rather than load
                // it.
                Assert.False(again.Contains("Version"));
                again.SaveObject("key", 5);
                // After the next save, the original bytes must be found unchanged under the name
                // with .unreadable appended.
                Assert.Equal(written, Read(store, name + ".unreadable"));
            }
            finally
            {
                Storage.DeleteFile(name);
                Storage.DeleteFile(name + ".unreadable");
            }
        }

        /// <summary>
        /// Copies a whole file from the given store into memory. FileMode.Open makes this throw if
        /// the file is absent.
        /// </summary>
        private static byte[] Read(IsolatedStorageFile store, string name)
        {
            using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(name, FileMode.Open, store))
            using (MemoryStream bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        [Fact]
        public void DeleteFileLeavesNothingStored()
        {
            string name = "test-" + Guid.NewGuid().ToString("N") + ".bin";
            new Storage(true, name).SaveObject("key", 5);
            Storage.DeleteFile(name);
            // A new Storage on the deleted name must start empty.
            Assert.False(new Storage(true, name).Contains("key"));
        }
    }
}
