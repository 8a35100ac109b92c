/*
 * Tests that the Ripper encodes MP3 files from WAV input and from a CD drive. Each test builds
 * fresh WAV files through Media, encodes them with 128 kbps settings, and checks the result
 * through TagLib durations, Tagger's VBR flag and the percentages passed to the status callback.
 * The CD test maps drive Q to a folder through CDDrive.Variable and clears the variable in a
 * finally block, so later tests see no drive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CD_Ripper;
using LameDOTnet;
using MP3_Ripper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The xUnit collection runs its tests one after another, which matters because the CD test
    /// changes a process-wide environment variable.
    /// </summary>
    [Collection("StandIns")]
    public class RipperTests
    {
        private delegate void StatusDelegate(double pos);

        /// <summary>
        /// VBR_Quality is set in both modes, so the VBR flag is the only setting that differs
        /// between the two encodings in EncoderTellsVbrFromCbr.
        /// </summary>
        private static Lame.MP3_Settings Settings(bool vbr)
        {
            Lame.MP3_Settings settings = new Lame.MP3_Settings();
            settings.Bitrate = 128;
            settings.VBR_enabled = vbr;
            settings.VBR_Quality = 4;
            return settings;
        }

        private static double Seconds(string file)
        {
            return TagLib.File.Create(file).Properties.Duration.TotalSeconds;
        }

        [Fact]
        public void WaveToMP3KeepsTheDurationAndReportsProgress()
        {
            string folder = Media.NewFolder();
            string wav = Media.Wav(folder, "tone.wav", 3);
            List<double> progress = new List<double>();
            new Ripper(Settings(false)).WaveToMP3(wav, Path.Combine(folder, "tone.mp3"), new StatusDelegate(progress.Add));

            // A 3 s tone must come out between 2.95 s and 3.15 s, which leaves room for the few
            // frames an encoder pads.
            Assert.InRange(Seconds(Path.Combine(folder, "tone.mp3")), 2.95, 3.15);
            Assert.Equal(100, progress[progress.Count - 1]);
            // More than two reports means progress arrived during the encode and not only at its
            // start and end.
            Assert.True(progress.Count > 2);
        }

        [Fact]
        public void CDTrackToMP3RipsTheStandInDiscAndRefusesMissingTracks()
        {
            string disc = Media.NewFolder();
            Media.Wav(disc, "01.wav", 1);
            Media.Wav(disc, "02.wav", 4);
            string output = Media.NewFolder();
            // The value maps drive Q to the folder, whose 01.wav (1 s) and 02.wav (4 s) the
            // assertions treat as tracks 1 and 2.
            Environment.SetEnvironmentVariable(CDDrive.Variable, "Q=" + disc);
            try
            {
                List<double> progress = new List<double>();
                Ripper ripper = new Ripper(Settings(false));
                Assert.True(ripper.CDTrackToMP3(1, 2, Path.Combine(output, "Track 2.mp3"), new StatusDelegate(progress.Add)));
                Assert.InRange(Seconds(Path.Combine(output, "Track 2.mp3")), 3.95, 4.15);
                Assert.InRange(progress[0], 0, 5);
                Assert.Equal(100, progress[progress.Count - 1]);
                // Sorting must leave the list unchanged, so the reported percentages never go
                // down.
                Assert.Equal(progress.OrderBy(p => p), progress);

                // The folder has only two WAV files, so track 3 is refused with false.
                Assert.False(ripper.CDTrackToMP3(1, 3, Path.Combine(output, "Track 3.mp3"), new StatusDelegate(progress.Add)));
            }
            finally
            {
                Environment.SetEnvironmentVariable(CDDrive.Variable, null);
            }
        }

        [Fact]
        public void EncoderTellsVbrFromCbr()
        {
            string folder = Media.NewFolder();
            string wav = Media.Wav(folder, "tone.wav", 2);
            new Ripper(Settings(true)).WaveToMP3(wav, Path.Combine(folder, "vbr.mp3"), new StatusDelegate(delegate { }));
            new Ripper(Settings(false)).WaveToMP3(wav, Path.Combine(folder, "cbr.mp3"), new StatusDelegate(delegate { }));

            Assert.True(new Tagger(Path.Combine(folder, "vbr.mp3")).IsVBR);
            Assert.False(new Tagger(Path.Combine(folder, "cbr.mp3")).IsVBR);
        }
    }
}
