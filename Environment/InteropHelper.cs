/*
 * Adds a directory to the native-library search path of the running process. On Unix and macOS it
 * extends the LD_LIBRARY_PATH environment variable, and on Windows it calls SetDllDirectory in
 * kernel32. Any other platform value falls through the switch and changes nothing.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace MPlayer.Environment
{
    public class InteropHelper
    {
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
                    // An unset or blank variable is set to the path; otherwise the path is appended.
                    if(string.IsNullOrWhiteSpace(currentPath))
                        System.Environment.SetEnvironmentVariable(LD_LIBRARY_PATH, path);
                    else if(!currentPath.Split(System.IO.Path.PathSeparator).Contains(path) )
                    { 
                        // The path is joined with the platform path separator, so on Unix
                        // "/usr/lib" plus "/opt/x" gives "/usr/lib:/opt/x". The Contains check
                        // above keeps an entry from being added twice.
                        string newPath = currentPath + System.IO.Path.PathSeparator + path;
                        System.Environment.SetEnvironmentVariable(LD_LIBRARY_PATH, newPath);
                    }
                    break;
                case PlatformID.Win32NT:
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                    // SetDllDirectory holds a single directory, so a later call replaces this one
                    // instead of adding to it.
                    SetDllDirectory(path);
                    break;

            }
        }
        public static void CheckDirectories()
        {

        }
    }
}
