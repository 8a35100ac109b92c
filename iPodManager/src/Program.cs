/*
 * Starts the application as a single instance per session and decides whether to show the main
 * menu, either for an automatic start on a given drive or for a manual start. A named mutex gates
 * entry; a second copy exits with -1. Both paths read flags from a settings store and may open the
 * vendor website first. In autostart mode, the menu opens only when the stored flags allow it and,
 * if required, the drive's own settings file agrees. The process ends through Environment.Exit
 * with 0 on normal completion.
 */
using System.IO;
using System.ComponentModel;
using System;
using System.Diagnostics;
using System.Threading;
using iPod_Musictransfer;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace iPod_Manager
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the mutex handle stays referenced for the whole run of Main.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool result;
            // result is true only when this call created the named mutex. The Local\ prefix scopes
            // the name to the current session, so a second launch in that session gets false.
            mutex = new Mutex(false, @"Local\iPodManager", out result);
            if (result == true)
            {
                // An autostart launch expects the drive letter without a colon in Args[1]. For
                // example, "E" builds the path E:\Settings.ipm.
                if (Args.Length > 0 && Args[0] == "Autostart")
                {
                    String Drive = Args[1];
                    // Stored keys may be absent. Each flag is therefore checked with Contains
                    // before LoadObject is cast to bool.
                    SecureStorage.Storage Temp = new SecureStorage.Storage(true, "iPodManagerSettings.bin");
                    iPodManagerSettings SettingsFile = null;

                    // The website opens when the WebsiteLaunch key is missing or stored as false.
                    // Only a stored true skips it.
                    if (Temp.Contains("WebsiteLaunch") == false)
                    {
                        String WEBSITE = "http://www.vendor.example";
                        try
                        {
                            System.Diagnostics.Process.Start(WEBSITE);
                        }
                        catch (System.ComponentModel.Win32Exception noBrowser)
                        {
                            // Only a Win32Exception with this exact ErrorCode shows its message.
                            // Any other Win32Exception from the launch is swallowed silently.
                            if (noBrowser.ErrorCode == -2147467259)
                                System.Windows.Forms.MessageBox.Show(noBrowser.Message);
                        }
                        catch (System.Exception other)
                        {
                            System.Windows.Forms.MessageBox.Show(other.Message);
                        }
                    }
                    else if ((bool)Temp.LoadObject("WebsiteLaunch") == false)
                    {
                        String WEBSITE = "http://www.vendor.example";
                        try
                        {
                            System.Diagnostics.Process.Start(WEBSITE);
                        }
                        catch (System.ComponentModel.Win32Exception noBrowser)
                        {
                            if (noBrowser.ErrorCode == -2147467259)
                                System.Windows.Forms.MessageBox.Show(noBrowser.Message);
                        }
                        catch (System.Exception other)
                        {
                            System.Windows.Forms.MessageBox.Show(other.Message);
                        }
                    }

                    // Autostart opens nothing unless AutoStartApp is present and true. With
                    // AutoStartMode also true, the drive's settings file gets the final say.
                    // Otherwise the menu opens straight away.
                    if (Temp.Contains("AutoStartApp") && (bool)Temp.LoadObject("AutoStartApp") == true)
                    {
                        if (Temp.Contains("AutoStartMode") && (bool)Temp.LoadObject("AutoStartMode") == true)
                        {
                            if (File.Exists(Drive + @":\Settings.ipm"))
                            {
                                Stream SettingsStream = null;
                                try
                                {
                                    // The file is read as XML into an iPodManagerSettings
                                    // instance.
                                    SettingsStream = File.OpenRead(Drive + @":\Settings.ipm");
                                    XmlSerializer Seri = new XmlSerializer(typeof(iPodManagerSettings));
                                    SettingsFile = (iPodManagerSettings)Seri.Deserialize(SettingsStream);
                                    SettingsStream.Close();
                                }
                                catch
                                {
                                    // Any failure while opening or deserializing falls back to a
                                    // newly constructed settings object. The outcome then depends
                                    // on that object's default Autostart value.
                                    SettingsFile = new iPodManagerSettings();
                                }
                                finally
                                {
                                    if (SettingsStream != null)
                                        SettingsStream.Close();
                                }
                            }
                            // If Settings.ipm does not exist, SettingsFile stays null and no
                            // window is shown.
                            if (SettingsFile != null && SettingsFile.Autostart == true)
                                Application.Run(new MainMenu(Drive));
                        }
                        else
                            Application.Run(new MainMenu(Drive));
                    }
                }
                else
                {
                    // A manual start runs the same website check before showing the menu.
                    SecureStorage.Storage Temp = new SecureStorage.Storage(true, "iPodManagerSettings.bin");

                    if (Temp.Contains("WebsiteLaunch") == false)
                    {
                        String WEBSITE = "http://www.vendor.example";
                        try
                        {
                            System.Diagnostics.Process.Start(WEBSITE);
                        }
                        catch (System.ComponentModel.Win32Exception noBrowser)
                        {
                            if (noBrowser.ErrorCode == -2147467259)
                                System.Windows.Forms.MessageBox.Show(noBrowser.Message);
                        }
                        catch (System.Exception other)
                        {
                            System.Windows.Forms.MessageBox.Show(other.Message);
                        }
                    }
                    else if ((bool)Temp.LoadObject("WebsiteLaunch") == false)
                    {
                        String WEBSITE = "http://www.vendor.example";
                        try
                        {
                            System.Diagnostics.Process.Start(WEBSITE);
                        }
                        catch (System.ComponentModel.Win32Exception noBrowser)
                        {
                            if (noBrowser.ErrorCode == -2147467259)
                                System.Windows.Forms.MessageBox.Show(noBrowser.Message);
                        }
                        catch (System.Exception other)
                        {
                            System.Windows.Forms.MessageBox.Show(other.Message);
                        }
                    }

                    // The menu receives whatever drive Copier.SearchIPod returns.
                    Application.Run(new MainMenu(iPod_Musictransfer.Copier.SearchIPod()));
                }

                // Reached after the menu closes, or when autostart decided not to show it. The
                // exit code is 0 in both cases.
                Environment.Exit(0);
                Application.Exit();
            }
            else
            {
                // Exit code -1 means another instance already created the mutex.
                Environment.Exit(-1);
                Application.Exit();
            }
        }
    }
}
