// Stand-in for USBLib's view of the USB bus: there is no USB here. The connected devices are the
// stand-in iPods (stubs/standin-ipod), each an "Apple iPod USB Device" whose instance ID ends with
// the 16 hex digits of the FireWire ID in its iPod_Control\Device\SysInfo.
using System;
using System.IO;

namespace USBLib
{
    public class USB
    {
        private const string IPodDescription = "Apple iPod USB Device";

        /// <summary>
        /// The instance ID of the first connected device with this description, or null.
        /// </summary>
        public static string GetInstanceIDByDesc(string Description)
        {
            if (Description != IPodDescription)
                return null;
            for (char letter = 'C'; letter <= 'Z'; letter++)
            {
                string sysInfo = letter + ":\\iPod_Control\\Device\\SysInfo";
                if (!File.Exists(sysInfo))
                    continue;
                foreach (string line in File.ReadAllLines(sysInfo))
                {
                    if (line.StartsWith("FirewireGuid: 0x") && line.Trim().Length == 32)
                        return "USB\\VID_05AC&PID_1261\\" + line.Trim().Substring(16).ToUpper() + "&0";
                }
            }
            return null;
        }
    }
}
