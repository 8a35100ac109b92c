using System;

namespace iTunesDB
{
    /// <summary>
    /// What a track is; the value is the media type an mhit stores.
    /// </summary>
    public enum TrackType
    {
        Audio = 1,
        Video = 2
    }

    /// <summary>
    /// One track of the database (an mhit with its mhod strings).
    /// </summary>
    [Serializable]
    public class iTunesTrackItem
    {
        public int ID;
        public long DBID;
        public string Title = "";
        public string Artist = "";
        public string Album = "";
        public string Genre = "";
        public string FileType = "";
        /// <summary>
        /// The file on the iPod, ':'-separated from its root, e.g. ":iPod_Control:Music:F00:ABCD.mp3".
        /// </summary>
        public string Location = "";
        /// <summary>
        /// Length in milliseconds.
        /// </summary>
        public int Length;
        /// <summary>
        /// Bitrate in kbps.
        /// </summary>
        public int Bitrate;
        public int SampleRate;
        public int Size;
        public int TrackNumber;
        public int Year;
        public TrackType Typ = TrackType.Audio;
    }
}
