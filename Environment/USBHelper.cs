/*
 * Lists the root names of mounted drives of one given type, with removable drives offered as a
 * ready-made shortcut.
 */
using System.IO;
using System.Collections.Generic;

namespace MPlayer.Environment
{
    public class USBHelper
    {
        /// <summary>
        /// This is recomputed on every read, so each access queries the drives again.
        /// </summary>
        public static string[] USB_DRIVES => GetDrives(DriveType.Removable);
        public static string[] GetDrives(DriveType type)
        {
            List<string> drives = new List<string>();
            foreach (var d in DriveInfo.GetDrives())
            {
                if (d.DriveType == type)
                    drives.Add(d.Name);
            }
            return drives.ToArray();
        }
    }
}
