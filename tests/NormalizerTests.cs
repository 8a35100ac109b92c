/*
 * Checks Normalizer, which runs an mp3gain program. The constructor fails without it. Analyze
 * gives a level that agrees with the REPLAYGAIN_TRACK_GAIN tag read back by ApeGain, and
 * AdjustGain moves that level by the given decibels. PlaceStandIn copies the program shipped
 * beside the test assembly to where Normalizer looks for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MP3_Ripper;
using Xunit;

namespace Tests
{
    public class NormalizerTests
    {
        /// <summary>
        /// progress.Add is wrapped in this delegate type and receives the reported positions.
        /// </summary>
        private delegate void StatusDelegate(double pos);

        /// <summary>
        /// Where Normalizer looks for mp3gain.exe; under Mono one file name beside the runner's folder.
        /// </summary>
        private static readonly string StandIn = Path.GetDirectoryName(Application.ExecutablePath) + "\\mp3gain.exe";

        /// <summary>
        /// Normalizer checks the name with the backslash, while Mono starts the program it names
        /// with the backslash turned into a slash: the stand-in goes under both.
        /// </summary>
        public static void PlaceStandIn()
        {
            string source = Path.Combine(Path.GetDirectoryName(typeof(NormalizerTests).Assembly.Location), "mp3gain.exe");
            // Example: with the runner in /opt/run, the names are "/opt/run\mp3gain.exe", a single
            // file in /opt, and "/opt/run/mp3gain.exe". chmod +x lets each one be started.
            foreach (string target in new string[] { StandIn, StandIn.Replace('\\', '/') })
            {
                File.Copy(source, target, true);
                Media.Run("chmod", "+x \"" + target + "\"");
            }
        }

        private static double ApeGain(string mp3)
        {
            TagLib.Ape.Tag ape = (TagLib.Ape.Tag)TagLib.File.Create(mp3).GetTag(TagLib.TagTypes.Ape);
            // The tag holds text such as "-3.50 dB"; taken from 89 it gives 92.5, the level
            // Analyze reports. Invariant culture keeps "." as the decimal point.
            return 89 - double.Parse(ape.GetItem("REPLAYGAIN_TRACK_GAIN").ToString().Replace(" dB", ""), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ConstructorNeedsMp3gain()
        {
            // Only the backslash name is removed, the one Normalizer checks.
            File.Delete(StandIn);
            Assert.ThrowsAny<Exception>(() => new Normalizer());
        }

        [Fact]
        public void AnalyzeAndAdjustGainGoThroughMp3gain()
        {
            PlaceStandIn();
            string mp3 = Media.Mp3(Media.NewFolder(), "song.mp3", 2);
            Normalizer normalizer = new Normalizer();
            List<double> progress = new List<double>();

            double[] result = normalizer.Analyze(mp3, new StatusDelegate(progress.Add));
            Assert.Equal(ApeGain(mp3), result[0], 3);
            Assert.True(result[1] > 0);
            Assert.Equal(100, progress[progress.Count - 1]);
            Assert.Equal(result, normalizer.AnalyzeNoStatus(mp3));

            normalizer.AdjustGain(mp3, -3, new StatusDelegate(progress.Add));
            // -3 lowers the level by about 3, and +3 brings it back to within 0.2 of the start.
            Assert.InRange(normalizer.AnalyzeNoStatus(mp3)[0], result[0] - 3.2, result[0] - 2.8);
            normalizer.AdjustGainNoStatus(mp3, 3);
            Assert.InRange(normalizer.AnalyzeNoStatus(mp3)[0], result[0] - 0.2, result[0] + 0.2);

            // song.wav never existed, since Media.Mp3 deleted "song.mp3.wav", so both calls must
            // throw.
            Assert.ThrowsAny<Exception>(() => normalizer.Analyze(Path.ChangeExtension(mp3, ".wav"), new StatusDelegate(progress.Add)));
            Assert.ThrowsAny<Exception>(() => normalizer.AdjustGainNoStatus(Path.ChangeExtension(mp3, ".wav"), 1));
        }
    }
}
