// Part of the stand-ins in stubs/: reads the header of a PCM WAV file, for the MP3 encoder
// (Lame) and the stand-in CD drive (CDDrive).
using System;
using System.IO;
using System.Text;

namespace Stubs
{
    internal class WaveFile
    {
        public int Channels;
        public int SampleRate;
        public int BitsPerSample;
        public long DataStart;
        public long DataSize;

        /// <summary>
        /// Walks the RIFF chunks up to "data", leaving the stream at the first sample.
        /// </summary>
        public static WaveFile Read(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                throw new InvalidDataException("Not a WAV file");
            reader.ReadInt32();
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                throw new InvalidDataException("Not a WAV file");
            WaveFile wave = new WaveFile();
            while (stream.Position + 8 <= stream.Length)
            {
                string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                long size = reader.ReadUInt32();
                if (id == "fmt ")
                {
                    if (reader.ReadInt16() != 1)
                        throw new InvalidDataException("Only PCM WAV files are supported");
                    wave.Channels = reader.ReadInt16();
                    wave.SampleRate = reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt16();
                    wave.BitsPerSample = reader.ReadInt16();
                    stream.Seek(size - 16 + (size & 1), SeekOrigin.Current);
                }
                else if (id == "data")
                {
                    if (wave.BitsPerSample != 16)
                        throw new InvalidDataException("Only 16-bit WAV files are supported");
                    wave.DataStart = stream.Position;
                    wave.DataSize = Math.Min(size, stream.Length - stream.Position);
                    return wave;
                }
                else
                {
                    stream.Seek(size + (size & 1), SeekOrigin.Current);
                }
            }
            throw new InvalidDataException("WAV file without data");
        }
    }
}
