using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;

namespace iPod_Manager
{
    /// <summary>
    /// Binary serialization stores the sort mode together with the keyed list, so restored keys
    /// still match the stored mode.
    /// </summary>
    [Serializable]
    public class MusicLibrary
    {
        #region Attribute
        private SortingMode sorting;
        /// <summary>
        /// Der Modus, der zur Sortierung der neuen Files verwendet werden soll.
        /// </summary>
        public SortingMode Sorting
        {
            get { return sorting; }
            set
            {
                // Setting the same mode again skips the rebuild. Any change recomputes every key,
                // because a key encodes the field order of its mode.
                if (value != sorting)
                {
                    sorting = value;
                    ReorderFiles();
                }
            }
        }

        //Die Liste der Dateien unter ihren Sortierstrings
        private SortedList<string, MusicFile> files = new SortedList<string, MusicFile>();
        /// <summary>
        /// Die Liste der Dateien, geordnet nach dem Sortiermodus.
        /// </summary>
        public IList<MusicFile> Files
        {
            // This is a read-only view of the current list. A mode change replaces that list, so a
            // view taken earlier stops following the library.
            get { return files.Values; }
        }
        #endregion

        #region Sortiermodus

        /// <summary>
        /// Aufzählung der Sortierungen.
        /// </summary>
        public enum SortingMode
        {
            ArtistTitleSorting, //Künstler - Titel - Sortierung
            TitleArtistSorting, //Titel - Künstler - Sortierung
            AlbumTitleSorting, //Album - Titel - Sortierung
            AlbumArtistTitleSorting, //Album - Künstler - Titel - Sortierung
            GenreTitleSorting, //Genre - Titel - Sortierung
            GenreArtistTitleSorting //Genre - Künstler - Titel - Sortierung
        };

        #endregion

        /// <summary>
        /// The list is still empty, so the field is set without a rebuild.
        /// </summary>
        public MusicLibrary(SortingMode Sorting)
        {
            this.sorting = Sorting;
        }

        #region Funktionen

        /// <summary>
        /// Methode fügt eine MusicFile der Library hinzu und sortiert sie an anhand der
        /// im Sortiermodus angegebenen Reihenfolge.
        /// </summary>
        /// <param name="FileToAdd">Die hinzufügende Datei.</param>
        public void AddFile(MusicFile FileToAdd)
        {
            // MusicFile does not override Equals, so only the same instance is rejected. Another
            // instance with the same path is still added.
            if (!this.files.ContainsValue(FileToAdd)) //File not added, already
            {
                // Equal keys get "_1" appended until free. Two tracks keyed "A B " become "A B "
                // and "A B _1", and a third becomes "A B _1_1".
                string sorted = GetSortingString(FileToAdd);

                //Wird an den sorted-String ein "_1" angehängt, bis dieser unbekannt ist
                while (this.files.ContainsKey(sorted))
                    sorted += "_1";

                // The default string comparer orders keys by the current culture, so track order
                // can differ between system locales.
                this.files.Add(sorted, FileToAdd);
            }
        }

        /// <summary>
        /// Überprüft, ob eine MusicFile in dieser Library enthalten ist.
        /// </summary>
        /// <param name="Path">Der Pfad zu der Datei, die überprüft werden soll.</param>
        public bool ContainsFile(string Path)
        {
            // Paths are compared with exact, case-sensitive equality, so the same file under
            // different casing counts as absent.
            foreach (MusicFile f in this.files.Values)
                if (f.Path == Path)
                    return true;

            return false;
        }
        /// <summary>
        /// Checks if musicFile is in this library
        /// </summary>
        public bool ContainsMusicFile(MusicFile musicFile){
            foreach (MusicFile mf in files.Values)
                if (mf == musicFile)
                    return true;
            return false;
        }

        /// <summary>
        /// Überprüft, ob eine Kombination aus Künstler, Album und Titel in einem File der
        /// Library enthalten ist.
        /// </summary>
        /// <param name="Artist">Der Künstler, der überprüft werden soll.</param>
        /// <param name="Album">Das Album, das überprüft werden soll.</param>
        /// <param name="Title">Der Titel, der überprüft werden soll.</param>
        /// <returns>True, wenn alle 3 Kriterien treffen, andernfalls false.</returns>
        public bool ContainsArtistTitleAlbum(string Artist, string Album, string Title)
        {
            // A null field and an empty field count as equal. An artist of "UNREADABLE TAGS"
            // matches an empty or null artist on either side.
            foreach (MusicFile f in Files)
                if ((f.Title == Title || (f.Title == null && Title == "") || (f.Title == "" && Title == null) || (f.Title == null && Title == null)) && //Titel stimmt
                    (f.Album == Album || (f.Album == null && Album == "") || (f.Album == "" && Album == null) || (f.Album == null && Album == null)) && //Album stimmt
                    (f.Artist == Artist || (f.Artist == null && Artist == "") || (f.Artist == "" && Artist == null) || (f.Artist == null && Artist == null) || //Künstler sind gleich
                    (f.Artist == "UNREADABLE TAGS" && (Artist == "" || Artist == null)) || (Artist == "UNREADABLE TAGS" && (f.Artist == "" || f.Artist == null))))  //Unlesbare Tags gelten als leerer Künstler
                    return true;
            return false;
        }

        /// <summary>
        /// Löscht ein MusicFile aus der Liste.
        /// </summary>
        /// <param name="file">Das zu löschende File.</param>
        public void DeleteFile(MusicFile file)
        {
            // Files not in the list are ignored. Only the first entry holding this instance is
            // removed.
            if (this.files.ContainsValue(file))  //check if file is existent
                files.RemoveAt(files.IndexOfValue(file));
        }

        /// <summary>
        /// Funktion sortiert alle MusicFiles erneut nach dem angegebenen SortingMode.
        /// </summary>
        private void ReorderFiles()
        {
            // The new list is built separately and swapped in at the end, because key generation
            // still checks the current list while this runs.
            SortedList<string, MusicFile> newList = new SortedList<string, MusicFile>();

            foreach (KeyValuePair<string, MusicFile> mf in this.files)
            {
                string sorted = GetSortingString(mf.Value);

                //Wird an den sorted-String ein "_1" angehängt, bis dieser unbekannt ist
                while (newList.ContainsKey(sorted))
                    sorted += "_1";

                newList.Add(sorted, mf.Value);
            }

            this.files = newList;
        }

        /// <summary>
        /// Erzeugt den Sortierstring mittels des angegebenen SortingModes.
        /// </summary>
        /// <param name="FileToAdd">Das File, das sortiert werden soll.</param>
        /// <returns>Der zum SortingMode zugehörige Sortierstring.</returns>
        private string GetSortingString(MusicFile FileToAdd)
        {
            // Each field is followed by one space, and a null field adds nothing. Artist "A" and
            // title "B" give "A B ", and a missing artist gives " B ".
            string Sorted = "";

            // A mode outside these cases leaves the key empty, so such tracks are told apart only
            // by their "_1" suffixes.
            switch (Sorting)
            {
                case SortingMode.ArtistTitleSorting: //Künstler - Titel - Sortierung
                    Sorted += FileToAdd.Artist + " ";
                    Sorted += FileToAdd.Title + " ";
                    break;
                case SortingMode.TitleArtistSorting: //Titel - Künstler - Sortierung
                    Sorted += FileToAdd.Title + " ";
                    Sorted += FileToAdd.Artist + " ";
                    break;
                case SortingMode.AlbumTitleSorting: //Album - Titel - Sortierung
                    Sorted += FileToAdd.Album + " ";
                    Sorted += FileToAdd.Title + " ";
                    break;
                case SortingMode.AlbumArtistTitleSorting: //Album - Künstler - Titel - Sortierung
                    Sorted += FileToAdd.Album + " ";
                    Sorted += FileToAdd.Artist + " ";
                    Sorted += FileToAdd.Title + " ";
                    break;
                case SortingMode.GenreTitleSorting: //Genre - Titel - Sortierung
                    Sorted += FileToAdd.Genre + " ";
                    Sorted += FileToAdd.Title + " ";
                    break;
                case SortingMode.GenreArtistTitleSorting: //Genre - Künstler - Titel - Sortierung
                    Sorted += FileToAdd.Genre + " ";
                    Sorted += FileToAdd.Artist + " ";
                    Sorted += FileToAdd.Title + " ";
                    break;
            }

            while (files.ContainsKey(Sorted))  //make it unique if neseccary
                Sorted += "_1";

            return Sorted;
        }

        #endregion
    }
}
