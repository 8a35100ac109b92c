using System;

namespace iPod_Musictransfer
{
    /// <summary>
    /// What a backup wrote; MainMenu keeps it on the iPod as lastBackup.ipm (XML).
    /// </summary>
    public class BackupResult
    {
        public string BackupFile;
        public DateTime Date;
        public int Tracks;
        public int Files;
        public long Bytes;

        public BackupResult()
        {
        }
    }
}
