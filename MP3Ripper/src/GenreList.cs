/*
 * Builds a genre name table in which a name's position is its number. The constructor appends 127
 * strings to a public ArrayList in one fixed order, so index 0 holds "None" and index 126 holds
 * "Dance Hall". No number is stored beside a name, so the order of the Add calls is the data
 * itself. Moving, inserting or deleting one call changes the meaning of every index after it.
 */
using System.Collections;

namespace MP3_Ripper
{
    /// <summary>
    /// Each new instance builds its own 127-entry list. The Genre field is public and writable, so
    /// code holding an instance can add, remove or reorder entries, and those changes reach only
    /// that instance.
    /// </summary>
    public class GenreList
    {
        /// <summary>
        /// ArrayList containing all ID3 defined genre
        /// </summary>
        public ArrayList Genre = new ArrayList();

        /// <summary>
        /// Loads the ID3 defined genre's into the ArrayList "Genre"
        /// </summary>
        public GenreList()
        {
            // Because "None" takes index 0, "Blues" lands at index 1 and "Classic Rock" at index
            // 2. In general an entry's index is its Add call's position in this block minus one.
            this.Genre.Add("None");
            this.Genre.Add("Blues");
            this.Genre.Add("Classic Rock");
            this.Genre.Add("Country");
            this.Genre.Add("Dance");
            this.Genre.Add("Disco");
            this.Genre.Add("Funk");
            this.Genre.Add("Grunge");
            this.Genre.Add("Hip-Hop");
            this.Genre.Add("Jazz");
            this.Genre.Add("Metal");
            this.Genre.Add("New Age");
            this.Genre.Add("Oldies");
            // "Unknown" is an ordinary entry at index 13, between "Oldies" and "Pop". The
            // constructor gives it no special role for numbers outside the list.
            this.Genre.Add("Unknown");
            this.Genre.Add("Pop");
            this.Genre.Add("R&B");
            this.Genre.Add("Rap");
            this.Genre.Add("Reggae");
            this.Genre.Add("Rock");
            this.Genre.Add("Techno");
            this.Genre.Add("Industrial");
            this.Genre.Add("Alternative");
            this.Genre.Add("Ska");
            this.Genre.Add("Death Metal");
            this.Genre.Add("Pranks");
            this.Genre.Add("Soundtrack");
            this.Genre.Add("Euro-Techno");
            this.Genre.Add("Ambient");
            this.Genre.Add("Trip-Hop");
            this.Genre.Add("Vocal");
            // Names keep their punctuation and spacing as written, for example "Jazz+Funk" at
            // index 30. ArrayList.IndexOf compares with string equality, so a search must match
            // case and symbols exactly to find the entry.
            this.Genre.Add("Jazz+Funk");
            this.Genre.Add("Fusion");
            this.Genre.Add("Trance");
            this.Genre.Add("Classical");
            this.Genre.Add("Instrumental");
            this.Genre.Add("Acid");
            this.Genre.Add("House");
            this.Genre.Add("Game");
            this.Genre.Add("Sound Clip");
            this.Genre.Add("Gospel");
            this.Genre.Add("Noise");
            this.Genre.Add("Alternative Rock");
            this.Genre.Add("Bass");
            this.Genre.Add("Soul");
            this.Genre.Add("Punk");
            this.Genre.Add("Space");
            this.Genre.Add("Meditative");
            this.Genre.Add("Instrumental Pop");
            this.Genre.Add("Instrumental Rock");
            this.Genre.Add("Ethnic");
            this.Genre.Add("Gothic");
            this.Genre.Add("Darkwave");
            this.Genre.Add("Techno-Industrial");
            this.Genre.Add("Electronic");
            this.Genre.Add("Pop-Folk");
            this.Genre.Add("Eurodance");
            this.Genre.Add("Dream");
            this.Genre.Add("Southern Rock");
            this.Genre.Add("Comedy");
            this.Genre.Add("Cult");
            this.Genre.Add("Gangsta");
            this.Genre.Add("Top 40");
            this.Genre.Add("Christian Rap");
            this.Genre.Add("Pop/Funk");
            this.Genre.Add("Jungle");
            this.Genre.Add("Native US");
            this.Genre.Add("Cabaret");
            this.Genre.Add("New Wave");
            this.Genre.Add("Psychadelic");
            this.Genre.Add("Rave");
            this.Genre.Add("Showtunes");
            this.Genre.Add("Trailer");
            this.Genre.Add("Lo-Fi");
            this.Genre.Add("Tribal");
            this.Genre.Add("Acid Punk");
            this.Genre.Add("Acid Jazz");
            this.Genre.Add("Polka");
            this.Genre.Add("Retro");
            this.Genre.Add("Musical");
            this.Genre.Add("Rock & Roll");
            this.Genre.Add("Hard Rock");
            this.Genre.Add("Folk");
            this.Genre.Add("Folk-Rock");
            this.Genre.Add("National Folk");
            this.Genre.Add("Swing");
            this.Genre.Add("Fast Fusion");
            this.Genre.Add("Bebob");
            this.Genre.Add("Latin");
            this.Genre.Add("Revival");
            this.Genre.Add("Celtic");
            this.Genre.Add("Bluegrass");
            this.Genre.Add("Avantgarde");
            this.Genre.Add("Gothic Rock");
            this.Genre.Add("Progressive Rock");
            this.Genre.Add("Psychedelic Rock");
            this.Genre.Add("Symphonic Rock");
            this.Genre.Add("Slow Rock");
            this.Genre.Add("Big Band");
            this.Genre.Add("Chorus");
            this.Genre.Add("Easy Listening");
            this.Genre.Add("Acoustic");
            this.Genre.Add("Humour");
            this.Genre.Add("Speech");
            this.Genre.Add("Chanson");
            this.Genre.Add("Opera");
            this.Genre.Add("Chamber Music");
            this.Genre.Add("Sonata");
            this.Genre.Add("Symphony");
            this.Genre.Add("Booty Bass");
            this.Genre.Add("Primus");
            this.Genre.Add("Porn Groove");
            this.Genre.Add("Satire");
            this.Genre.Add("Slow Jam");
            this.Genre.Add("Club");
            this.Genre.Add("Tango");
            this.Genre.Add("Samba");
            this.Genre.Add("Folklore");
            this.Genre.Add("Ballad");
            this.Genre.Add("Power Ballad");
            this.Genre.Add("Rhythmic Soul");
            this.Genre.Add("Freestyle");
            this.Genre.Add("Duet");
            this.Genre.Add("Punk Rock");
            this.Genre.Add("Drum Solo");
            this.Genre.Add("Acapella");
            this.Genre.Add("Euro-House");
            // Final entry at index 126, which leaves Count at 127. Reading the ArrayList indexer
            // with 127 or more, or with a negative number, throws ArgumentOutOfRangeException.
            this.Genre.Add("Dance Hall");
        }
    }
}
