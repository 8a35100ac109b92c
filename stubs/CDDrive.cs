// Stand-in for the CD_Ripper CD drive: there is no CD drive here. The environment variable
// STANDIN_CD_DRIVE names a drive letter and a folder, as "D=/path/to/folder"; the folder's
// 44.1 kHz 16-bit stereo WAV files are the disc's audio tracks, one a track in name order, and a
// track's data is the file's PCM. Without the variable there is no drive.
using System;
using System.Collections.Generic;
using System.IO;
using Stubs;

namespace CD_Ripper
{
    public delegate void CdDataReadEventHandler(object sender, DataReadEventArgs ea);

    public class DataReadEventArgs : EventArgs
    {
        public byte[] Data;
        public uint DataSize;

        public DataReadEventArgs(byte[] data, uint size)
        {
            Data = data;
            DataSize = size;
        }
    }

    public class CDDrive
    {
        public const string Variable = "STANDIN_CD_DRIVE";

        // One read of a real drive: 13 audio sectors of 2352 bytes.
        private const int ChunkSize = 13 * 2352;

        private string folder;
        private List<string> tracks = new List<string>();

        private static string Setting(out char letter)
        {
            letter = '\0';
            string value = Environment.GetEnvironmentVariable(Variable);
            if (string.IsNullOrEmpty(value) || value.Length < 3 || value[1] != '=')
                return null;
            letter = char.ToUpper(value[0]);
            return value.Substring(2);
        }

        public static char[] GetCDDriveLetters()
        {
            char letter;
            return Setting(out letter) == null ? new char[0] : new char[] { letter };
        }

        public bool Open(char drive)
        {
            char letter;
            string path = Setting(out letter);
            if (path == null || char.ToUpper(drive) != letter || !Directory.Exists(path))
                return false;
            folder = path;
            return Refresh();
        }

        public bool IsCDReady()
        {
            return folder != null && Directory.Exists(folder) && Directory.GetFiles(folder, "*.wav").Length > 0;
        }

        /// <summary>
        /// Reads the disc's table of contents again.
        /// </summary>
        public bool Refresh()
        {
            if (folder == null || !Directory.Exists(folder))
                return false;
            tracks = new List<string>(Directory.GetFiles(folder, "*.wav"));
            tracks.Sort(StringComparer.Ordinal);
            return true;
        }

        public int GetNumTracks()
        {
            return tracks.Count;
        }

        public int GetNumAudioTracks()
        {
            return tracks.Count;
        }

        public bool IsAudioTrack(int track)
        {
            return track >= 1 && track <= tracks.Count;
        }

        private string TrackFile(int track)
        {
            if (!IsAudioTrack(track))
                throw new ArgumentOutOfRangeException("track");
            return tracks[track - 1];
        }

        /// <summary>
        /// The track's length in bytes of PCM.
        /// </summary>
        public uint TrackSize(int track)
        {
            using (Stream stream = File.OpenRead(TrackFile(track)))
            {
                return (uint)WaveFile.Read(stream).DataSize;
            }
        }

        /// <summary>
        /// Hands the track's PCM to onDataRead in chunks and returns the bytes read. progress, when
        /// given, takes the percent read.
        /// </summary>
        public uint ReadTrack(int track, CdDataReadEventHandler onDataRead, Delegate progress)
        {
            uint total = 0;
            using (Stream stream = File.OpenRead(TrackFile(track)))
            {
                WaveFile wave = WaveFile.Read(stream);
                if (wave.Channels != 2 || wave.SampleRate != 44100)
                    throw new InvalidDataException("A CD track is 44.1 kHz stereo");
                while (total < wave.DataSize)
                {
                    byte[] chunk = new byte[Math.Min(ChunkSize, wave.DataSize - total)];
                    int read = stream.Read(chunk, 0, chunk.Length);
                    if (read <= 0)
                        break;
                    Array.Resize(ref chunk, read);
                    total += (uint)read;
                    onDataRead(this, new DataReadEventArgs(chunk, (uint)read));
                    if (progress != null)
                        progress.DynamicInvoke(new object[] { (int)(total * 100L / wave.DataSize) });
                }
            }
            return total;
        }

        /// <summary>
        /// A folder has no tray to lock: true while a disc is open.
        /// </summary>
        public bool LockCD()
        {
            return folder != null;
        }

        public bool UnLockCD()
        {
            return folder != null;
        }

        public void Close()
        {
            folder = null;
            tracks.Clear();
        }
    }
}
