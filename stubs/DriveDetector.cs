// Stand-in for Dolinay's DriveDetector: Windows' device messages never come under Mono, so this
// looks at the roots of the drive letters ("E:\") once a second on a WinForms timer and raises
// DeviceArrived for a root that appears and QueryRemove (when hooked), then DeviceRemoved, for
// one that goes. WndProc takes the form's messages and needs none of them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dolinay
{
    public delegate void DriveDetectorEventHandler(object sender, DriveDetectorEventArgs e);

    public class DriveDetectorEventArgs : EventArgs
    {
        public bool Cancel;
        public string Drive = "";
        public bool HookQueryRemove;
    }

    public class DriveDetector : IDisposable
    {
        public event DriveDetectorEventHandler DeviceArrived;
        public event DriveDetectorEventHandler DeviceRemoved;
        public event DriveDetectorEventHandler QueryRemove;

        private readonly Timer timer = new Timer();
        private List<string> present;
        private readonly List<string> hooked = new List<string>();

        public DriveDetector(Control control, string FileToOpen)
        {
            present = Roots();
            timer.Interval = 1000;
            timer.Tick += delegate { Poll(); };
            timer.Start();
        }

        private static List<string> Roots()
        {
            List<string> roots = new List<string>();
            for (char letter = 'A'; letter <= 'Z'; letter++)
            {
                if (Directory.Exists(letter + ":\\"))
                    roots.Add(letter + ":\\");
            }
            return roots;
        }

        private void Poll()
        {
            List<string> now = Roots();
            foreach (string drive in present)
            {
                if (now.Contains(drive))
                    continue;
                DriveDetectorEventArgs e = new DriveDetectorEventArgs();
                e.Drive = drive;
                if (hooked.Remove(drive) && QueryRemove != null)
                    QueryRemove(this, e);
                if (DeviceRemoved != null)
                    DeviceRemoved(this, e);
            }
            foreach (string drive in now)
            {
                if (present.Contains(drive))
                    continue;
                DriveDetectorEventArgs e = new DriveDetectorEventArgs();
                e.Drive = drive;
                if (DeviceArrived != null)
                    DeviceArrived(this, e);
                if (e.HookQueryRemove)
                    hooked.Add(drive);
            }
            present = now;
        }

        public void WndProc(ref Message m)
        {
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
