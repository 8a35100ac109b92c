using System;
namespace iPod_Manager
{
    /// <summary>
    /// Required because MusicLibrary is serialized with its tracks. Tag must then hold a
    /// serializable object as well.
    /// </summary>
    [Serializable]
    public class MusicFile
    {
        public string Path = "";    // Pfad zur Mp3-Datei
        public string Title = "";   // Titel der Mp3-Datei
        public string Artist = "";   // Künstler
        public string Album = "";   // Musikalbum  
        public string Genre = "";    // Musikgenre
        public string Typ = "";    // ("Audio", "Video", "Playlist") 

        public int Length;    // Länge ( in Sek. )  
        public int Bitrate;   // Bitrate  

        public int ID;  // ID  
        public object Tag = null; // ID3 Tag-Infos  

        /// <summary>
        /// Erstellt ein neues MusicFile.
        /// </summary>
        /// <param name="Path">Der Pfad zu der Datei.</param>
        /// <param name="Title">Der Titel der Datei.</param>
        public MusicFile(string Path, string Title)
        {
            // Arguments may be null and replace the empty defaults. MusicLibrary treats null and
            // empty alike.
            this.Path = Path;
            this.Title = Title;
        }
    }
}
