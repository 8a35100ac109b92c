// Stand-in for HundredMilesSoftware's UltraID3Lib: reads and writes an MP3 file's ID3v1 and
// ID3v2.3 tags and its first MPEG frame's facts by handing on to TagLibSharp, with only the
// members the program calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3ZeroLengthFileException : Exception
    {
        public ID3ZeroLengthFileException(string message) : base(message) { }
    }

    public class MPEGInfoNotFoundException : Exception
    {
        public MPEGInfoNotFoundException(string message) : base(message) { }
    }

    public class GenreInfo
    {
        public short Number;
        public string Name;
    }

    public class VBRInfo
    {
        public bool FoundFlag;
    }

    public class MPEGFrameInfo
    {
        public int Bitrate;
        public int Frequency;
        public VBRInfo VBRInfo = new VBRInfo();
        public Exception Exception;
    }

    /// <summary>
    /// The fields both tag versions share. TrackNum and Year are null when the tag has none.
    /// </summary>
    public abstract class ID3Tag
    {
        public string Album;
        public string Artist;
        public string Comments;
        public string Title;
        public bool FoundFlag;
        public bool WriteFlag;
        protected string genre;
        private short? trackNum;
        private short? year;

        public short? TrackNum
        {
            get { return trackNum; }
        }

        public short? Year
        {
            get { return year; }
        }

        public void SetTrackNum(string trackNum)
        {
            this.trackNum = string.IsNullOrEmpty(trackNum) ? (short?)null : short.Parse(trackNum);
        }

        public void SetYear(string year)
        {
            this.year = string.IsNullOrEmpty(year) ? (short?)null : short.Parse(year);
        }

        internal void Load(TagLib.Tag tag)
        {
            FoundFlag = tag != null && !tag.IsEmpty;
            if (tag == null)
                return;
            Album = tag.Album;
            Artist = tag.FirstPerformer;
            Comments = tag.Comment;
            Title = tag.Title;
            genre = tag.FirstGenre;
            trackNum = tag.Track == 0 ? (short?)null : (short)tag.Track;
            year = tag.Year == 0 ? (short?)null : (short)tag.Year;
        }

        internal void Store(TagLib.Tag tag)
        {
            tag.Album = Album;
            tag.Performers = Artist == null ? new string[0] : new string[] { Artist };
            tag.Comment = Comments;
            tag.Title = Title;
            tag.Genres = string.IsNullOrEmpty(genre) ? new string[0] : new string[] { genre };
            tag.Track = (uint)(trackNum ?? 0);
            tag.Year = (uint)(year ?? 0);
        }
    }

    public class ID3v1Tag : ID3Tag
    {
        public string GenreName
        {
            get { return genre; }
        }

        public void SetGenre(string genreName)
        {
            genre = genreName;
        }
    }

    public class ID3v23Tag : ID3Tag
    {
        public string Genre
        {
            get { return genre; }
            set { genre = value; }
        }
    }

    public class UltraID3
    {
        private TagLib.File file;
        private ID3v1Tag id3v1Tag = new ID3v1Tag();
        private ID3v23Tag id3v23Tag = new ID3v23Tag();
        private MPEGFrameInfo firstMPEGFrameInfo = new MPEGFrameInfo();

        public ID3v1Tag ID3v1Tag
        {
            get { return id3v1Tag; }
        }

        public ID3v23Tag ID3v23Tag
        {
            get { return id3v23Tag; }
        }

        public MPEGFrameInfo FirstMPEGFrameInfo
        {
            get { return firstMPEGFrameInfo; }
        }

        public long? Size;
        public TimeSpan Duration;

        /// <summary>
        /// The ID3 genres with their numbers.
        /// </summary>
        public List<GenreInfo> GenreInfos
        {
            get
            {
                List<GenreInfo> genres = new List<GenreInfo>();
                string[] names = TagLib.Genres.Audio;
                for (short i = 0; i < names.Length; i++)
                    genres.Add(new GenreInfo { Number = i, Name = names[i] });
                return genres;
            }
        }

        /// <summary>
        /// Reads the tags and the first frame. A file with no MPEG frame leaves the reason in
        /// FirstMPEGFrameInfo.Exception.
        /// </summary>
        public void Read(string path)
        {
            FileInfo info = new FileInfo(path);
            if (info.Length == 0)
                throw new ID3ZeroLengthFileException("The file " + path + " is empty.");
            Size = info.Length;
            id3v1Tag = new ID3v1Tag();
            id3v23Tag = new ID3v23Tag();
            firstMPEGFrameInfo = new MPEGFrameInfo();
            try
            {
                file = TagLib.File.Create(path);
            }
            catch (Exception e)
            {
                file = null;
                firstMPEGFrameInfo.Exception = new MPEGInfoNotFoundException(e.Message);
                return;
            }
            id3v1Tag.Load(file.GetTag(TagLib.TagTypes.Id3v1, false));
            id3v23Tag.Load(file.GetTag(TagLib.TagTypes.Id3v2, false));
            Duration = file.Properties.Duration;
            firstMPEGFrameInfo.Bitrate = file.Properties.AudioBitrate;
            firstMPEGFrameInfo.Frequency = file.Properties.AudioSampleRate;
            foreach (TagLib.ICodec codec in file.Properties.Codecs)
            {
                if (codec is TagLib.Mpeg.AudioHeader)
                {
                    TagLib.Mpeg.AudioHeader header = (TagLib.Mpeg.AudioHeader)codec;
                    firstMPEGFrameInfo.VBRInfo.FoundFlag = header.XingHeader.Present || header.VBRIHeader.Present;
                    return;
                }
            }
            firstMPEGFrameInfo.Exception = new MPEGInfoNotFoundException("No MPEG frame in " + path);
        }

        /// <summary>
        /// Writes each tag whose WriteFlag is set into the file read last.
        /// </summary>
        public void Write()
        {
            if (file == null)
                throw new InvalidOperationException("No MP3 file has been read.");
            if (id3v1Tag.WriteFlag)
                id3v1Tag.Store(file.GetTag(TagLib.TagTypes.Id3v1, true));
            if (id3v23Tag.WriteFlag)
            {
                TagLib.Id3v2.Tag tag = (TagLib.Id3v2.Tag)file.GetTag(TagLib.TagTypes.Id3v2, true);
                tag.Version = 3;
                id3v23Tag.Store(tag);
            }
            file.Save();
        }
    }
}
