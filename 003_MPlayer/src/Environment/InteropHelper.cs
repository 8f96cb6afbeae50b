using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace MPlayer.Environment
{
    public class InteropHelper
    {
        /// <summary>
        /// Unix loaders search LD_LIBRARY_PATH, Windows uses SetDllDirectory instead.
        /// </summary>
        public const string LD_LIBRARY_PATH = "LD_LIBRARY_PATH";
        [DllImport("kernel32", SetLastError = true)]
        static extern bool SetDllDirectory(string lpPathName);
        public static void ResisterLibrariesSearchPath(string path)
        {
            switch (System.Environment.OSVersion.Platform)
            {
                case PlatformID.Unix:
                case PlatformID.MacOSX:
                    string currentPath = System.Environment.GetEnvironmentVariable(LD_LIBRARY_PATH);
                    // The path is only appended when the variable already has a value, so an unset
                    // or blank variable stays unchanged.
                    if(!string.IsNullOrWhiteSpace(currentPath) && !currentPath.Contains(path) )
                    { 
                        string newPath = currentPath + System.IO.Path.PathSeparator + path;
                        System.Environment.SetEnvironmentVariable(LD_LIBRARY_PATH, newPath);
                    }
                    break;
                case PlatformID.Win32NT:
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                    // SetDllDirectory replaces any earlier directory rather than adding one, and
                    // its result is ignored.
                    SetDllDirectory(path);
                    break;

            }
        }
        public static void CheckDirectories()
        {

        }
    }
}
