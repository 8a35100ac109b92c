// Stand-in for the LameDOTnet MP3 encoder: a working encoder that hands on to Debian's
// libmp3lame0 (libmp3lame.so.0) through P/Invoke, with only the members the program calls.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Stubs;

namespace LameDOTnet
{
    public class Lame
    {
        public enum LAME_QUALITY_PRESET
        {
            // The value is LAME's algorithm quality (0 best, 9 fastest).
            PRESET_CBR_MIDDLE = 5
        }

        public enum VBR_METHOD
        {
            // The value is LAME's vbr_mode; vbr_default is vbr_mtrh.
            VBR_METHOD_DEFAULT = 4
        }

        public class MP3_Settings
        {
            public int Bitrate = 128;
            public LAME_QUALITY_PRESET QualityPreset = LAME_QUALITY_PRESET.PRESET_CBR_MIDDLE;
            public bool CRC_Bit;
            public bool CopyrightBit;
            public bool OriginalBit;
            public bool PrivatBit;
            public bool VBR_enabled;
            public int VBR_maxBitrate = 256;
            public VBR_METHOD VBR_method = VBR_METHOD.VBR_METHOD_DEFAULT;
            public int VBR_Quality = 4;
            public bool VBR_WriteHeader = true;
        }

        private const string LameLibrary = "libmp3lame.so.0";
        [DllImport(LameLibrary)] private static extern IntPtr lame_init();
        [DllImport(LameLibrary)] private static extern int lame_set_num_channels(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_in_samplerate(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_brate(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_quality(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_error_protection(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_copyright(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_original(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_extension(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_VBR(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_VBR_q(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_VBR_max_bitrate_kbps(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_set_bWriteVbrTag(IntPtr gfp, int value);
        [DllImport(LameLibrary)] private static extern int lame_init_params(IntPtr gfp);
        [DllImport(LameLibrary)] private static extern int lame_encode_buffer(IntPtr gfp, short[] left, short[] right, int samples, byte[] mp3buf, int size);
        [DllImport(LameLibrary)] private static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3buf, int size);
        [DllImport(LameLibrary)] private static extern int lame_encode_flush(IntPtr gfp, byte[] mp3buf, int size);
        [DllImport(LameLibrary)] private static extern UIntPtr lame_get_lametag_frame(IntPtr gfp, byte[] buffer, UIntPtr size);
        [DllImport(LameLibrary)] private static extern int lame_close(IntPtr gfp);

        private IntPtr lame;
        private int channels;
        private Stream input;
        private WaveFile wave;

        /// <summary>
        /// Room LAME needs for what Close(buffer) flushes.
        /// </summary>
        public int OutputBufferSize
        {
            get { return 7200; }
        }

        /// <summary>
        /// An encoder for 44.1 kHz 16-bit stereo chunks (a CD track), fed through EncodeChunk.
        /// </summary>
        public Lame(MP3_Settings settings)
        {
            Init(settings, 2, 44100);
        }

        /// <summary>
        /// An encoder for one WAV file, encoded by EncodeWAV.
        /// </summary>
        public Lame(string inputWaveFile, MP3_Settings settings)
        {
            input = File.OpenRead(inputWaveFile);
            try
            {
                wave = WaveFile.Read(input);
            }
            catch
            {
                input.Close();
                throw;
            }
            Init(settings, wave.Channels, wave.SampleRate);
        }

        private void Init(MP3_Settings settings, int channelCount, int sampleRate)
        {
            channels = channelCount;
            lame = lame_init();
            if (lame == IntPtr.Zero)
                throw new InvalidOperationException("LAME could not be started");
            lame_set_num_channels(lame, channels);
            lame_set_in_samplerate(lame, sampleRate);
            lame_set_brate(lame, settings.Bitrate);
            lame_set_quality(lame, (int)settings.QualityPreset);
            lame_set_error_protection(lame, settings.CRC_Bit ? 1 : 0);
            lame_set_copyright(lame, settings.CopyrightBit ? 1 : 0);
            lame_set_original(lame, settings.OriginalBit ? 1 : 0);
            lame_set_extension(lame, settings.PrivatBit ? 1 : 0);
            lame_set_VBR(lame, settings.VBR_enabled ? (int)settings.VBR_method : 0);
            lame_set_VBR_q(lame, settings.VBR_Quality);
            lame_set_VBR_max_bitrate_kbps(lame, settings.VBR_maxBitrate);
            lame_set_bWriteVbrTag(lame, settings.VBR_WriteHeader ? 1 : 0);
            if (lame_init_params(lame) < 0)
            {
                Close();
                throw new ArgumentException("LAME refused the MP3 settings");
            }
        }

        /// <summary>
        /// Encodes 16-bit PCM bytes (interleaved when stereo) and returns how many bytes of MP3
        /// were written to output.
        /// </summary>
        public uint EncodeChunk(byte[] data, byte[] output)
        {
            return EncodeChunk(data, data.Length, output);
        }

        private uint EncodeChunk(byte[] data, int length, byte[] output)
        {
            short[] pcm = new short[length / 2];
            Buffer.BlockCopy(data, 0, pcm, 0, pcm.Length * 2);
            int result = channels == 1
                ? lame_encode_buffer(lame, pcm, pcm, pcm.Length, output, output.Length)
                : lame_encode_buffer_interleaved(lame, pcm, pcm.Length / 2, output, output.Length);
            if (result < 0)
                throw new IOException("LAME failed to encode (" + result + ")");
            return (uint)result;
        }

        /// <summary>
        /// Flushes the last frames into buffer and returns their length.
        /// </summary>
        public uint Close(byte[] buffer)
        {
            int result = lame_encode_flush(lame, buffer, buffer.Length);
            if (result < 0)
                throw new IOException("LAME failed to flush (" + result + ")");
            return (uint)result;
        }

        /// <summary>
        /// Encodes the whole WAV file into outputFile, calling status with the percent done
        /// (0 to 100) whenever it grows.
        /// </summary>
        public void EncodeWAV(string outputFile, Delegate status)
        {
            byte[] pcm = new byte[4096 * 2 * channels];
            byte[] mp3 = new byte[pcm.Length + 7200];
            long done = 0;
            int lastPercent = -1;
            using (FileStream output = File.Create(outputFile))
            {
                while (done < wave.DataSize)
                {
                    int read = input.Read(pcm, 0, (int)Math.Min(pcm.Length, wave.DataSize - done));
                    if (read <= 0)
                        break;
                    done += read;
                    output.Write(mp3, 0, (int)EncodeChunk(pcm, read - read % (2 * channels), mp3));
                    int percent = wave.DataSize > 0 ? (int)(done * 100 / wave.DataSize) : 100;
                    if (percent > lastPercent && status != null)
                    {
                        lastPercent = percent;
                        status.DynamicInvoke(new object[] { percent });
                    }
                }
                output.Write(mp3, 0, (int)Close(mp3));
                int tagLength = (int)lame_get_lametag_frame(lame, mp3, (UIntPtr)mp3.Length);
                if (tagLength > 0 && tagLength <= mp3.Length)
                {
                    output.Seek(0, SeekOrigin.Begin);
                    output.Write(mp3, 0, tagLength);
                }
            }
            if (lastPercent < 100 && status != null)
                status.DynamicInvoke(new object[] { 100 });
        }

        /// <summary>
        /// Releases the encoder and the input file; calling it again does nothing.
        /// </summary>
        public void Close()
        {
            if (lame != IntPtr.Zero)
            {
                lame_close(lame);
                lame = IntPtr.Zero;
            }
            if (input != null)
            {
                input.Close();
                input = null;
            }
        }
    }
}
