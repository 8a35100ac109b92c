using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Windows.Forms;
using iTunesDB;

namespace iPod_Musictransfer
{
    /// <summary>
    /// Copies music to and from an iPod and keeps its database. Paths on the iPod are its root
    /// ("E:\") and backslash-joined names; a track's file is the root plus its Location with ':'
    /// turned into '\'.
    /// </summary>
    public class Copier
    {
        private const string DataBaseFile = "iPod_Control\\iTunes\\iTunesDB";
        private const string MusicFolder = "iPod_Control\\Music";
        private static readonly string[] VideoExtensions = { ".mp4", ".m4v", ".3gp" };
        private static readonly Random random = new Random();

        private string root;
        public string FireWireID;
        public iTunesDataBase DataBase;

        public Copier(string DriveLetter, string FireWireID)
        {
            this.root = DriveLetter + ":\\";
            this.FireWireID = FireWireID;
            this.DataBase = iTunesDataBase.Load(root + DataBaseFile);
        }

        /// <summary>
        /// True when Root (such as "E:\") holds an iPod_Control folder.
        /// </summary>
        public static bool CheckIPod(string Root)
        {
            return Directory.Exists(Root + "iPod_Control");
        }

        /// <summary>
        /// The first drive letter from C to Z that holds an iPod, or "NO".
        /// </summary>
        public static string SearchIPod()
        {
            for (char letter = 'C'; letter <= 'Z'; letter++)
            {
                if (CheckIPod(letter + ":\\"))
                    return letter.ToString();
            }
            return "NO";
        }

        private static string TrackFile(string Root, iTunesTrackItem Track)
        {
            return Root + Track.Location.Replace(":", "\\").Substring(1);
        }

        public void SaveDataBase()
        {
            Directory.CreateDirectory(root + "iPod_Control\\iTunes");
            DataBase.Save(root + DataBaseFile);
        }

        /// <summary>
        /// Copies a music or video file into a random Music\Fnn folder under a short unique name
        /// and adds it to the database, read from its tags. SaveDataBase writes the change. When the
        /// database already holds a track of the same artist, album and title, nothing is copied and
        /// that track is returned.
        /// </summary>
        public iTunesTrackItem CopyToiPod(string FileName)
        {
            string extension = Path.GetExtension(FileName).ToLower();
            iTunesTrackItem track = new iTunesTrackItem();
            using (TagLib.File file = TagLib.File.Create(FileName))
            {
                track.Title = string.IsNullOrEmpty(file.Tag.Title) ? Path.GetFileNameWithoutExtension(FileName) : file.Tag.Title;
                track.Artist = file.Tag.FirstPerformer ?? "";
                track.Album = file.Tag.Album ?? "";
                track.Genre = file.Tag.FirstGenre ?? "";
                track.TrackNumber = (int)file.Tag.Track;
                track.Year = (int)file.Tag.Year;
                track.Length = (int)file.Properties.Duration.TotalMilliseconds;
                track.Bitrate = file.Properties.AudioBitrate;
                track.SampleRate = file.Properties.AudioSampleRate;
                if ((file.Properties.MediaTypes & TagLib.MediaTypes.Video) != 0 || Array.IndexOf(VideoExtensions, extension) >= 0)
                    track.Typ = TrackType.Video;
            }
            foreach (iTunesTrackItem t in DataBase.TrackList.Tracks)
                if (t.Artist == track.Artist && t.Album == track.Album && t.Title == track.Title)
                    return t;
            track.FileType = track.Typ == TrackType.Video ? "MPEG-4 video file" : extension == ".mp3" ? "MPEG audio file" : "AAC audio file";
            track.Size = (int)new FileInfo(FileName).Length;
            track.DBID = iTunesDataBase.NewID();
            track.ID = 1;
            foreach (iTunesTrackItem t in DataBase.TrackList.Tracks)
                track.ID = Math.Max(track.ID, t.ID + 1);

            string folder;
            lock (random)
            {
                folder = "F" + random.Next(50).ToString("00");
                do
                {
                    track.Location = ":iPod_Control:Music:" + folder + ":" + random.Next(0x10000).ToString("X4") + extension;
                }
                while (File.Exists(TrackFile(root, track)));
            }
            Directory.CreateDirectory(root + MusicFolder + "\\" + folder);
            File.Copy(FileName, TrackFile(root, track));
            DataBase.TrackList.Tracks.Add(track);
            return track;
        }

        /// <summary>
        /// Copies the track at this position of the database into Folder as "Artist - Title".
        /// </summary>
        public void CopyToPC(int Index, string Folder)
        {
            iTunesTrackItem track = DataBase.TrackList.Tracks[Index];
            string name = track.Artist + " - " + track.Title;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            File.Copy(TrackFile(root, track), Path.Combine(Folder, name + Path.GetExtension(track.Location)), true);
        }

        /// <summary>
        /// Asks in a message box owned by the window Owner whether to erase, then erases the iPod's
        /// music and leaves an empty database. No leaves the iPod as it was. The erase is always a
        /// quick one (QuickFormat is not consulted).
        /// </summary>
        public static void FormatIPod(IntPtr Owner, string DriveLetter, bool QuickFormat)
        {
            if (MessageBox.Show(Control.FromHandle(Owner), "All music on the iPod will be erased. Do you want to format it?", "Format iPod", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            string root = DriveLetter + ":\\";
            iTunesDataBase db;
            try
            {
                db = iTunesDataBase.Load(root + DataBaseFile);
            }
            catch (InvalidDataException)
            {
                db = new iTunesDataBase();
            }
            foreach (iTunesTrackItem track in db.TrackList.Tracks)
                File.Delete(TrackFile(root, track));
            if (Directory.Exists(root + MusicFolder))
                Directory.Delete(root + MusicFolder, true);
            db.TrackList.Tracks.Clear();
            Directory.CreateDirectory(root + "iPod_Control\\iTunes");
            db.Save(root + DataBaseFile);
        }

        /// <summary>
        /// Writes the database, Settings.ipm and every track file the database lists into one zip
        /// file, reporting 0 to 100 through Status (a delegate taking a double).
        /// </summary>
        public static BackupResult Backup(string DriveLetter, string FileName, Delegate Status)
        {
            string root = DriveLetter + ":\\";
            List<string> names = new List<string>();
            names.Add(DataBaseFile);
            names.Add("Settings.ipm");
            foreach (iTunesTrackItem track in iTunesDataBase.Load(root + DataBaseFile).TrackList.Tracks)
                names.Add(TrackFile("", track));

            BackupResult result = new BackupResult();
            result.BackupFile = FileName;
            result.Date = DateTime.Now;
            result.Tracks = names.Count - 2;
            Status.DynamicInvoke(0.0);
            using (ZipArchive zip = new ZipArchive(File.Create(FileName), ZipArchiveMode.Create))
            {
                for (int i = 0; i < names.Count; i++)
                {
                    if (File.Exists(root + names[i]))
                    {
                        using (Stream source = File.OpenRead(root + names[i]))
                        using (Stream target = zip.CreateEntry(names[i].Replace('\\', '/')).Open())
                        {
                            source.CopyTo(target);
                            result.Bytes += source.Length;
                        }
                        result.Files++;
                    }
                    Status.DynamicInvoke((i + 1) * 100.0 / names.Count);
                }
            }
            return result;
        }

        /// <summary>
        /// Puts every file of a backup back on the iPod, reporting 0 to 100 through Status.
        /// </summary>
        public static void Restore(string DriveLetter, string FileName, Delegate Status)
        {
            string root = DriveLetter + ":\\";
            Status.DynamicInvoke(0.0);
            using (ZipArchive zip = new ZipArchive(File.OpenRead(FileName), ZipArchiveMode.Read))
            {
                for (int i = 0; i < zip.Entries.Count; i++)
                {
                    string name = zip.Entries[i].FullName.Replace('/', '\\');
                    if (name.Contains("\\"))
                        Directory.CreateDirectory(root + name.Substring(0, name.LastIndexOf('\\')));
                    if (File.Exists(root + name))
                        File.SetAttributes(root + name, FileAttributes.Normal);
                    using (Stream source = zip.Entries[i].Open())
                    using (Stream target = File.Create(root + name))
                    {
                        source.CopyTo(target);
                    }
                    Status.DynamicInvoke((i + 1) * 100.0 / zip.Entries.Count);
                }
            }
        }
    }
}
