/*
 * Snapshots an UltraID3Lib ID3v1Tag into plain fields. The constructor reads each property once,
 * takes the genre's name through GenreName, and converts track and year with Convert.ToInt32, so
 * later edits to the tag don't show here.
 */
using System;
using HundredMilesSoftware.UltraID3Lib;

namespace MP3_Ripper
{
    /// <summary>
    /// ID3 Version 1 class used to store data in Object
    /// </summary>
    public class ID3_V1
    {
        public string Album;
        public string Artist;
        public string Comments;
        public string Genre;
        public string Title;
        public int Track;
        public int Year;

        public ID3_V1(ID3v1Tag tag)
        {
            this.Album = tag.Album;
            this.Artist = tag.Artist;
            this.Comments = tag.Comments;
            this.Genre = tag.GenreName;
            this.Title = tag.Title;
            this.Track = Convert.ToInt32(tag.TrackNum);
            this.Year = Convert.ToInt32(tag.Year);
        }
    }
}
