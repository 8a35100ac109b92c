/*
 * Builds the main window in-process and inspects its screens through reflection, and it also
 * starts the program as a separate mono process to test autostart. The constructor sets up a fresh
 * working directory, a one-track disc folder named through CDDrive.Variable, and no saved library;
 * Dispose undoes the variable and the directory. Field, Call, Pump, Answering and
 * IPodWithTwoTracks are shared helpers, and other test classes use them too.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iPod_Manager;
using iPod_Musictransfer;
using Xunit;
using MainMenu = iPod_Manager.MainMenu;

namespace Tests
{
    /// <summary>
    /// The main window as the program builds it, under Xvfb, in a new working directory with a
    /// one-track stand-in CD drive (without a drive the rip screen stops the start with a message).
    /// </summary>
    [Collection("StandIns")]
    public partial class MainMenuTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the directory from
        /// before the change, and Dispose can restore it.
        /// </summary>
        private readonly string home = Environment.CurrentDirectory;

        public MainMenuTests()
        {
            Environment.CurrentDirectory = Media.NewFolder();
            string disc = Media.NewFolder();
            Media.Wav(disc, "01.wav", 1);
            // Pairs drive letter Q with the folder that holds 01.wav. Dispose clears the variable
            // again.
            Environment.SetEnvironmentVariable(CD_Ripper.CDDrive.Variable, "Q=" + disc);
            // Removes any saved library, so the window loads no files from an earlier test.
            SecureStorage.Storage.DeleteFile("iPodManagerLibrary.bin");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(CD_Ripper.CDDrive.Variable, null);
            Environment.CurrentDirectory = home;
        }

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads a field whether or not it is public. With a wrong name, GetField returns null and
        /// the GetValue call throws; a wrong T fails at the cast.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>
        /// Calls a screen's handler as its button or key does.
        /// </summary>
        public static object Call(object owner, string method, params object[] arguments)
        {
            // Exceptions from the handler arrive wrapped in a TargetInvocationException.
            return owner.GetType().GetMethod(method, Members).Invoke(owner, arguments);
        }

        /// <summary>
        /// Lets the window's timers and posted calls run for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Pumps the message loop in rounds 20 ms apart. A value of 0 or less pumps nothing.
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs action, answering each message box it shows with answer; gives the last box's caption.
        /// </summary>
        public static string Answering(DialogResult answer, Action action)
        {
            string caption = null;
            // A Windows Forms timer ticks on this thread's message loop. A modal box runs that
            // loop while it is open, so the tick reaches the box before action returns.
            using (Timer timer = new Timer())
            {
                timer.Tick += delegate
                {
                    // ToArray takes a copy first, because closing a form by setting DialogResult
                    // can change OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (form.Modal)
                        {
                            caption = form.Text;
                            form.DialogResult = answer;
                        }
                };
                timer.Start();
                action();
            }
            // Null when no modal form was seen.
            return caption;
        }

        /// <summary>
        /// A stand-in iPod E holding "Zed - Alpha" (3 s) and "Abba - Song" (2 s), in that order.
        /// </summary>
        public static void IPodWithTwoTracks()
        {
            string folder = Media.NewFolder();
            IPodTests.StandIn("E");
            // Zed goes in first, yet the lists show Abba first.
            Copier copier = new Copier("E", "");
            copier.CopyToiPod(Media.Mp3(folder, "z.mp3", 3, "-b 128 --tt Alpha --ta Zed"));
            copier.CopyToiPod(Media.Mp3(folder, "a.mp3", 2, "-b 128 --tt Song --ta Abba"));
            copier.SaveDataBase();
        }

        [Fact]
        public void WithoutAnIPodTheIPodScreensAreEmptyAndDisabled()
        {
            // In a fresh working directory, SearchIPod gives "NO", so the window starts without an
            // iPod.
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                Assert.False(menu.blIpodConnected);
                Assert.Empty(Field<TransferFromIpod>(menu, "transferFromIpod1").listViewIPod.Items);
                Assert.Empty(Field<DeleteFromiPodControl>(menu, "deleteFromiPodControl1").listViewIPod.Items);
                Assert.False(Field<TransferFromIpod>(menu, "transferFromIpod1").glassButtonCopyFromIPod.Enabled);
                Assert.False(Field<DeleteFromiPodControl>(menu, "deleteFromiPodControl1").glassButtonDeleteFromIPod.Enabled);
                Assert.False(Field<TransferToIpod>(menu, "transferToIpod1").glassButtonCopyToIPod.Enabled);
            }
        }

        [Fact]
        public void OnAStandInIPodBothListsShowItsTracks()
        {
            IPodWithTwoTracks();
            using (MainMenu menu = new MainMenu(Copier.SearchIPod()))
            {
                Assert.True(menu.blIpodConnected);
                Assert.True(Field<TransferFromIpod>(menu, "transferFromIpod1").glassButtonCopyFromIPod.Enabled);
                foreach (ListView list in new ListView[] { Field<TransferFromIpod>(menu, "transferFromIpod1").listViewIPod, Field<DeleteFromiPodControl>(menu, "deleteFromiPodControl1").listViewIPod })
                {
                    Assert.Equal(2, list.Items.Count);
                    // SubItems[1] is the title and SubItems[4] the length as m:ss, so the 2-second
                    // track reads "0:02".
                    Assert.Equal(new string[] { "Abba", "Song", "0:02" }, new string[] { list.Items[0].Text, list.Items[0].SubItems[1].Text, list.Items[0].SubItems[4].Text });
                    Assert.Equal(new string[] { "Zed", "Alpha", "0:03" }, new string[] { list.Items[1].Text, list.Items[1].SubItems[1].Text, list.Items[1].SubItems[4].Text });
                }
            }
        }

        /// <summary>
        /// Starts the program as the system's autostart does; true when it ends by itself within
        /// the time, having opened nothing.
        /// </summary>
        private static bool AutostartEndsWithoutWindow()
        {
            string program = Path.Combine(Path.GetDirectoryName(typeof(MainMenu).Assembly.Location), "iPodManager.exe");
            // Only exit code 0 within 30 seconds counts. On timeout, the process is killed and the
            // result is false.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" Autostart E");
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                if (process.WaitForExit(30000))
                    return process.ExitCode == 0;
                process.Kill();
                return false;
            }
        }

        [Fact]
        public void AutostartOpensNothingUnlessAllowed()
        {
            // Starts from empty settings with only WebsiteLaunch set, so autostart is not enabled.
            SecureStorage.Storage.DeleteFile("iPodManagerSettings.bin");
            SecureStorage.Storage settings = new SecureStorage.Storage(true, "iPodManagerSettings.bin");
            settings.SaveObject("WebsiteLaunch", true);
            IPodTests.StandIn("E");
            Assert.True(AutostartEndsWithoutWindow());

            // Autostart is now allowed, but Settings.ipm on drive E switches it off for this iPod,
            // so the program must still end without a window.
            settings.SaveObject("AutoStartApp", true);
            settings.SaveObject("AutoStartMode", true);
            File.WriteAllText("E:\\Settings.ipm", "<?xml version=\"1.0\"?><iPodManagerSettings><Autostart>false</Autostart></iPodManagerSettings>");
            Assert.True(AutostartEndsWithoutWindow());
            // Removed so these settings do not reach other tests.
            SecureStorage.Storage.DeleteFile("iPodManagerSettings.bin");
        }
    }
}
