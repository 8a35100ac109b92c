using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Makes test audio with Debian's sox and lame in a fresh temporary folder.
    /// </summary>
    public static class Media
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ipm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception(program + " " + arguments + ": " + errors);
            }
        }

        /// <summary>
        /// A 44.1 kHz 16-bit WAV of a tone.
        /// </summary>
        public static string Wav(string folder, string name, double seconds, int channels = 2)
        {
            string path = Path.Combine(folder, name);
            Run("sox", "-n -r 44100 -c " + channels + " -b 16 \"" + path + "\" synth " + seconds + " sine 440 vol 0.5");
            return path;
        }

        /// <summary>
        /// An MP3 made by the lame command from a tone; lameOptions such as "-b 128" or "-V 2".
        /// </summary>
        public static string Mp3(string folder, string name, double seconds, string lameOptions = "-b 128")
        {
            string wav = Wav(folder, name + ".wav", seconds);
            string path = Path.Combine(folder, name);
            Run("lame", "--quiet " + lameOptions + " \"" + wav + "\" \"" + path + "\"");
            File.Delete(wav);
            return path;
        }

        /// <summary>
        /// A two-second .m4a laid out as iTunes writes one: a 32-byte ftyp, moov (mvhd, trak with mdhd,
        /// then udta with meta, hdlr and ilst), free space, then mdat. With musicFirst, the ftyp is 24
        /// bytes and mdat comes before moov, which ends the file, as other encoders write it.
        /// </summary>
        public static string M4a(string folder, string name, string title, string artist, string date = null, bool musicFirst = false)
        {
            byte[] mdhd = Box("mdhd", new byte[4], new byte[8], BigEndian(44100), BigEndian(88200), new byte[] { 0x55, 0xC4, 0, 0 });
            byte[] hdlr = Box("hdlr", new byte[8], Text("mdirappl"), new byte[10]);
            byte[] ilst = Box("ilst", Item("\u00A9nam", title), Item("\u00A9ART", artist), date == null ? new byte[0] : Item("\u00A9day", date));
            byte[] mvhd = Box("mvhd", new byte[12], BigEndian(1000), BigEndian(2000), new byte[80]);
            byte[] moov = Box("moov", mvhd, Box("trak", Box("mdia", mdhd)), Box("udta", Box("meta", new byte[4], hdlr, ilst)));
            string path = Path.Combine(folder, name);
            using (FileStream file = File.Create(path))
            {
                byte[][] parts = { Box("ftyp", Text("M4A "), new byte[4], Text("M4A mp42isom"), new byte[4]), moov, Box("free", new byte[256]), Box("mdat", new byte[16000]) };
                if (musicFirst)
                    parts = new byte[][] { Box("ftyp", Text("M4A "), new byte[4], Text("M4A mp42")), Box("mdat", new byte[16000]), moov };
                foreach (byte[] part in parts)
                    file.Write(part, 0, part.Length);
            }
            return path;
        }

        private static byte[] Item(string name, string value)
        {
            return Box(name, Box("data", new byte[] { 0, 0, 0, 1 }, new byte[4], System.Text.Encoding.UTF8.GetBytes(value)));
        }

        private static byte[] Text(string text)
        {
            return System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
        }

        private static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static byte[] Box(string type, params byte[][] parts)
        {
            MemoryStream box = new MemoryStream();
            int size = 8;
            foreach (byte[] part in parts)
                size += part.Length;
            box.Write(BigEndian(size), 0, 4);
            box.Write(Text(type), 0, 4);
            foreach (byte[] part in parts)
                box.Write(part, 0, part.Length);
            return box.ToArray();
        }
    }
}
