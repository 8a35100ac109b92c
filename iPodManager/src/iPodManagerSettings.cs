/*
 * Holds serializable options whose defaults turn PC2IPod on, turn the other flags off and set
 * SyncFolder to C:\. Save stores nothing itself; it raises SaveRequest and does nothing when no
 * handler is attached.
 */
using System;

namespace iPod_Manager
{
    [Serializable]
    public class iPodManagerSettings
    {
        public bool PC2IPod = true;
        public bool IPod2PC;
        public bool Autostart;
        public bool AutoSync;
        public String SyncFolder = "C:\\";

        public event EventHandler SaveRequest;

        public iPodManagerSettings()
        {
            PC2IPod = true;
            IPod2PC = false;
            Autostart = false;
            AutoSync = false;
            SyncFolder = "C:\\";
        }

        public void Save()
        {
            if (SaveRequest != null)
            {
                this.SaveRequest(this, EventArgs.Empty);
            }
        }
    }
}
