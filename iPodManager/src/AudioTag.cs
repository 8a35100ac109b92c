using System;

namespace iPod_Manager
{
    /// <summary>
    /// Artist and title the user entered for one ripped CD track; null means none was entered.
    /// </summary>
    public class AudioTag
    {
        public string Artist;
        public string Title;
        public int TrackNumer;
    }
}
