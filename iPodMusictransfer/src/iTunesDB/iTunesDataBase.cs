/*
 * Reads and writes the iPod's binary track database as a tree of tagged chunks. Each chunk starts
 * with a four-letter tag, its header length and a third field that holds either the chunk's total
 * length or, for a list, its count. Load walks the top-level sections by their lengths and hands
 * the track list and the playlist list to ReadTracks and ReadMasterName, which fill TrackList and
 * Name; sections and string types it does not know are passed over. Save rebuilds the whole file
 * in memory: Begin writes a chunk's head and returns its start, Pad zero-fills the rest of the
 * header, and End goes back to patch the total length once the body is written, so each sized
 * chunk's End must come after all of its children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace iTunesDB
{
    /// <summary>
    /// The tracks of the database, in database order.
    /// </summary>
    public class iTunesTrackList
    {
        /// <summary>
        /// Kept in database order: Save writes the tracks, and the master playlist's entries, in
        /// this list's order.
        /// </summary>
        public List<iTunesTrackItem> Tracks = new List<iTunesTrackItem>();

        /// <summary>
        /// The position of the track with this ID, or -1.
        /// </summary>
        public int IndexOf(int id)
        {
            // FindIndex returns the first match, so with duplicate IDs only the first track is
            // ever found.
            return Tracks.FindIndex(delegate(iTunesTrackItem t) { return t.ID == id; });
        }

        /// <summary>
        /// Removes only the first track with this ID; an unknown ID does nothing.
        /// </summary>
        public void RemoveTrack(int id)
        {
            int index = IndexOf(id);
            if (index >= 0)
                Tracks.RemoveAt(index);
        }
    }

    /// <summary>
    /// The iPod's own database file, iPod_Control\iTunes\iTunesDB: an mhbd holding an mhsd of type
    /// 1 (mhlt with an mhit a track, each with mhod strings) and an mhsd of type 2 (mhlp with the
    /// hidden master playlist mhyp, which lists every track by an mhip). All numbers are
    /// little-endian. The checksum newer iPods want is not written.
    /// </summary>
    public class iTunesDataBase
    {
        /// <summary>
        /// Header lengths Save writes for each chunk kind; ListHeader serves both mhlt and mhlp.
        /// </summary>
        private const int MhbdHeader = 0x68, MhsdHeader = 0x60, ListHeader = 0x5C, MhitHeader = 0xF4;
        private const int MhodHeader = 0x18, MhypHeader = 0x6C, MhipHeader = 0x4C;
        /// <summary>
        /// Where an mhit keeps its media type: Load reads it only from headers at least 0xD4 bytes
        /// long, and Save writes it here before padding out to MhitHeader.
        /// </summary>
        private const int MediaTypeOffset = 0xD0;

        public iTunesTrackList TrackList = new iTunesTrackList();
        public string Name = "iPod";
        /// <summary>
        /// A new random 64-bit ID for each new object; Load replaces it with the file's own, and
        /// Save writes it into the mhbd and, XORed with 1, into the mhyp header.
        /// </summary>
        public long DatabaseID = NewID();

        /// <summary>
        /// Reads the database file; a missing file gives an empty database.
        /// </summary>
        public static iTunesDataBase Load(string file)
        {
            iTunesDataBase db = new iTunesDataBase();
            if (!File.Exists(file))
                return db;
            byte[] data = File.ReadAllBytes(file);
            if (Tag(data, 0) != "mhbd")
                throw new InvalidDataException("Not an iTunesDB: " + file);
            // The mhbd's head is tag, header length, total length and three ints at 12, 16 and 20,
            // so the ID sits at byte 24, where Save also puts it.
            db.DatabaseID = BitConverter.ToInt64(data, 24);
            // Field 8 of the mhbd is its total length; the smaller of that and the byte count
            // keeps the walk inside a file shorter than it claims.
            int end = Math.Min(data.Length, Int(data, 8));
            // The first mhsd follows the mhbd header (field 4), and each step adds that mhsd's
            // total length (field 8); 16 bytes are needed to read its tag and three fields.
            for (int pos = Int(data, 4); pos + 16 <= end; pos += Int(data, pos + 8))
            {
                // A length of zero or less would never move pos forward, or would move it back, so
                // it is rejected along with a wrong tag.
                if (Tag(data, pos) != "mhsd" || Int(data, pos + 8) <= 0)
                    throw new InvalidDataException("Broken iTunesDB at " + pos);
                // The list chunk follows the mhsd header; the mhsd's field 12 says which section
                // this is.
                int list = pos + Int(data, pos + 4);
                if (Int(data, pos + 12) == 1 && Tag(data, list) == "mhlt")
                    db.ReadTracks(data, list);
                else if (Int(data, pos + 12) == 2 && Tag(data, list) == "mhlp")
                    db.ReadMasterName(data, list);
            }
            return db;
        }

        private void ReadTracks(byte[] data, int mhlt)
        {
            // Tracks follow the mhlt header, and the mhlt's field 8 is its count, not a length
            // (see Begin).
            int pos = mhlt + Int(data, mhlt + 4);
            for (int n = Int(data, mhlt + 8); n > 0; n--)
            {
                int header = Int(data, pos + 4);
                iTunesTrackItem track = new iTunesTrackItem();
                track.ID = Int(data, pos + 16);
                track.Size = Int(data, pos + 36);
                track.Length = Int(data, pos + 40);
                track.TrackNumber = Int(data, pos + 44);
                track.Year = Int(data, pos + 52);
                track.Bitrate = Int(data, pos + 56);
                // The rate is stored shifted left 16 bits, and the unsigned shift keeps the high
                // bit from spreading: 44100 is stored as 0xAC440000, a negative int, and comes
                // back as 44100.
                track.SampleRate = (int)((uint)Int(data, pos + 60) >> 16);
                track.DBID = BitConverter.ToInt64(data, pos + 112);
                // A shorter mhit has no media-type field, and any value other than Video leaves
                // the default Audio.
                if (header >= MediaTypeOffset + 4 && Int(data, pos + MediaTypeOffset) == (int)TrackType.Video)
                    track.Typ = TrackType.Video;
                // The mhod strings follow the mhit header; the mhit's field 12 counts them, and
                // each mhod's own total length steps to the next.
                int mhod = pos + header;
                for (int m = Int(data, pos + 12); m > 0; m--)
                {
                    string text = ReadString(data, mhod);
                    // Types not listed are read and dropped; ReadString gives null only for types
                    // outside 1 to 14, so a null never reaches a track field.
                    switch (Int(data, mhod + 12))
                    {
                        case 1: track.Title = text; break;
                        case 2: track.Location = text; break;
                        case 3: track.Album = text; break;
                        case 4: track.Artist = text; break;
                        case 5: track.Genre = text; break;
                        case 6: track.FileType = text; break;
                    }
                    mhod += Int(data, mhod + 8);
                }
                TrackList.Tracks.Add(track);
                // The next mhit starts after this one's total length, its strings included.
                pos += Int(data, pos + 8);
            }
        }

        private void ReadMasterName(byte[] data, int mhlp)
        {
            int mhyp = mhlp + Int(data, mhlp + 4);
            // Only the first playlist, and only its first mhod, is looked at, and only if that is
            // a type 1 string; otherwise Name keeps its default.
            if (Int(data, mhlp + 8) > 0 && Tag(data, mhyp) == "mhyp" && Int(data, mhyp + 12) > 0)
            {
                int mhod = mhyp + Int(data, mhyp + 4);
                if (Int(data, mhod + 12) == 1)
                    Name = ReadString(data, mhod);
            }
        }

        /// <summary>
        /// The text of a string mhod (UTF-16, or UTF-8 when its encoding field says 2).
        /// </summary>
        private static string ReadString(byte[] data, int mhod)
        {
            int type = Int(data, mhod + 12);
            if (type < 1 || type > 14)
                return null;
            // Byte length at 28, encoding at 32, text from 40, the layout WriteString writes; it
            // stores encoding 1, so saved strings read back as UTF-16.
            int length = Int(data, mhod + 28);
            Encoding encoding = Int(data, mhod + 32) == 2 ? Encoding.UTF8 : Encoding.Unicode;
            return encoding.GetString(data, mhod + 40, length);
        }

        public void Save(string file)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            // Chunks nest: the mhbd holds two mhsd sections, and each End, called after its
            // chunk's children, patches that chunk's length.
            long mhbd = Begin(w, "mhbd", MhbdHeader);
            w.Write(1);
            w.Write(0x13);
            w.Write(2);
            w.Write(DatabaseID);
            w.Write(2);
            Pad(w, mhbd, MhbdHeader);

            long mhsd = Begin(w, "mhsd", MhsdHeader);
            w.Write(1);
            Pad(w, mhsd, MhsdHeader);
            // A list chunk's third field is its count, so the mhlt and mhlp get no End.
            Begin(w, "mhlt", ListHeader, TrackList.Tracks.Count);
            foreach (iTunesTrackItem track in TrackList.Tracks)
                WriteTrack(w, track);
            End(w, mhsd);

            mhsd = Begin(w, "mhsd", MhsdHeader);
            w.Write(2);
            Pad(w, mhsd, MhsdHeader);
            Begin(w, "mhlp", ListHeader, 1);
            long mhyp = Begin(w, "mhyp", MhypHeader);
            w.Write(1);
            w.Write(TrackList.Tracks.Count);
            w.Write(1);
            w.Write(MacTime());
            w.Write(DatabaseID ^ 1);
            Pad(w, mhyp, MhypHeader);
            WriteString(w, 1, Name);
            // Each mhip names a track by its ID at byte 24 and carries an mhod of type 100 holding
            // the entry's 1-based position, i + 1.
            for (int i = 0; i < TrackList.Tracks.Count; i++)
            {
                long mhip = Begin(w, "mhip", MhipHeader);
                w.Write(1);
                w.Write(0);
                w.Write(0);
                w.Write(TrackList.Tracks[i].ID);
                w.Write(MacTime());
                Pad(w, mhip, MhipHeader);
                long position = Begin(w, "mhod", MhodHeader);
                w.Write(100);
                w.Write(0L);
                w.Write(i + 1);
                w.Write(new byte[16]);
                End(w, position);
                End(w, mhip);
            }
            End(w, mhyp);
            End(w, mhsd);
            End(w, mhbd);
            // The file is touched only after the whole tree is built in memory, so an exception
            // while building leaves the old file as it was.
            File.WriteAllBytes(file, stream.ToArray());
        }

        private static void WriteTrack(BinaryWriter w, iTunesTrackItem track)
        {
            // Index i here becomes mhod type i + 1, the numbers ReadTracks switches on; null or
            // empty strings are left out of both the count and the written mhods.
            string[] strings = { track.Title, track.Location, track.Album, track.Artist, track.Genre, track.FileType };
            int count = 0;
            foreach (string s in strings)
                if (!string.IsNullOrEmpty(s))
                    count++;
            long mhit = Begin(w, "mhit", MhitHeader);
            w.Write(count);
            w.Write(track.ID);
            w.Write(1);
            // The type code is the extension in upper case, padded with spaces or cut to four
            // characters, e.g. ":iPod_Control:Music:F00:ABCD.mp3" gives "MP3 ", packed below with
            // its first character in the top byte.
            string extension = (Path.GetExtension(track.Location.Replace(':', '\\')).TrimStart('.').ToUpper() + "    ").Substring(0, 4);
            w.Write((extension[0] << 24) | (extension[1] << 16) | (extension[2] << 8) | extension[3]);
            w.Write(0);
            w.Write(MacTime());
            // From here the offsets match what Load reads: size 36, length 40, number 44, year 52,
            // bitrate 56, rate 60, DBID 112.
            w.Write(track.Size);
            w.Write(track.Length);
            w.Write(track.TrackNumber);
            w.Write(0);
            w.Write(track.Year);
            w.Write(track.Bitrate);
            // Shifted left 16 bits, the inverse of the unsigned shift in ReadTracks.
            w.Write(track.SampleRate << 16);
            w.Write(new byte[40]);
            w.Write(MacTime());
            w.Write(0);
            w.Write(track.DBID);
            // Pad throws if the writes above ever pass the offset it is given, since a byte array
            // cannot have a negative size.
            Pad(w, mhit, MediaTypeOffset);
            w.Write((int)track.Typ);
            Pad(w, mhit, MhitHeader);
            for (int i = 0; i < strings.Length; i++)
                if (!string.IsNullOrEmpty(strings[i]))
                    WriteString(w, i + 1, strings[i]);
            End(w, mhit);
        }

        private static void WriteString(BinaryWriter w, int type, string text)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            long mhod = Begin(w, "mhod", MhodHeader);
            w.Write(type);
            w.Write(0L);
            w.Write(1);
            w.Write(bytes.Length);
            w.Write(1);
            w.Write(0);
            w.Write(bytes);
            End(w, mhod);
        }

        /// <summary>
        /// Writes a chunk's tag, header length and third field: the total length, patched by End,
        /// or for a list (mhlt, mhlp) its count.
        /// </summary>
        private static long Begin(BinaryWriter w, string tag, int headerLength, int count = 0)
        {
            long start = w.BaseStream.Position;
            w.Write(Encoding.ASCII.GetBytes(tag));
            w.Write(headerLength);
            w.Write(count);
            // A list chunk has no total length to patch, so its header is padded here and no End
            // follows.
            if (tag == "mhlt" || tag == "mhlp")
                Pad(w, start, headerLength);
            return start;
        }

        private static void Pad(BinaryWriter w, long start, int headerLength)
        {
            // Zeros up to start + headerLength: an mhsd begun at 0x68 stands at 0x78 after its
            // 12-byte head and one int, so 0x50 zeros bring it to 0xC8.
            w.Write(new byte[start + headerLength - w.BaseStream.Position]);
        }

        private static void End(BinaryWriter w, long start)
        {
            long end = w.BaseStream.Position;
            // The total length at field 8 is rewritten in place and the stream goes back to the
            // end, so writing carries on after the patch.
            w.BaseStream.Position = start + 8;
            w.Write((int)(end - start));
            w.BaseStream.Position = end;
        }

        private static int Int(byte[] data, int offset)
        {
            return BitConverter.ToInt32(data, offset);
        }

        private static string Tag(byte[] data, int offset)
        {
            // A tag running past the data reads as empty and matches no chunk name, so the
            // caller's tag check fails rather than reading out of range.
            return offset + 4 <= data.Length ? Encoding.ASCII.GetString(data, offset, 4) : "";
        }

        /// <summary>
        /// Seconds since 1904-01-01, the iPod's clock.
        /// </summary>
        private static int MacTime()
        {
            // Seconds since 1904 pass int.MaxValue in early 1972, so the count goes through uint
            // and keeps its 32 bits as a negative int.
            return (int)(uint)(DateTime.Now - new DateTime(1904, 1, 1)).TotalSeconds;
        }

        private static readonly Random random = new Random();

        public static long NewID()
        {
            byte[] id = new byte[8];
            // Random must not be used from several threads at once, so the shared instance is
            // locked.
            lock (random)
                random.NextBytes(id);
            return BitConverter.ToInt64(id, 0);
        }
    }
}
