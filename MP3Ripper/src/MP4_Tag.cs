/*
 * Defines two plain data holders with public fields. MP4_Tag is set only through its
 * twelve-argument constructor and bundles tag text with bitrate, sampling rate and length in
 * milliseconds. metaElement pairs a size and a name with raw bytes.
 */
using System;

namespace MP3_Ripper
{
    public class MP4_Tag
    {
        public String Album;
        public String AlbumArtist;
        public String Artist;
        public String Comments;
        public String Genre;
        public String Title;
        public Int32 Track;
        public Int32 TracksTotal;
        public Int32 Year;

        public Int32 Bitrate;
        public Int32 SamplingRate;
        public Int32 DurationInMS;

        /// <summary>
        /// Arguments arrive in a different order from the fields: Artist and Title come first and
        /// Comments sits after Year. A positional call must follow this signature, not the field
        /// list.
        /// </summary>
        public MP4_Tag(String Artist, String Title, String Album, String AlbumArtist, Int32 Track, Int32 TracksTotal, String Genre, Int32 Year, String Comments, Int32 Bitrate, Int32 SamplingRate, Int32 DurationInMS)
        {
            this.Album = Album;
            this.AlbumArtist = AlbumArtist;
            this.Artist = Artist;
            this.Comments = Comments;
            this.Genre = Genre;
            this.Title = Title;
            this.Track = Track;
            this.TracksTotal = TracksTotal;
            this.Year = Year;
            this.Bitrate = Bitrate;
            this.SamplingRate = SamplingRate;
            this.DurationInMS = DurationInMS;
        }
    }
    /// <summary>
    /// just an internal construct to obtain all tags in /moov/udta/meta/ilst
    /// </summary>
    class metaElement
    {
        public long Size;
        public String Name;
        public byte[] Data;
    }
}
