/*
 * Runs the application's startup and shutdown. It loads preferences from the file named in app
 * settings, registers the project file association, picks a native library search path for the
 * platform, and stops with a message if that path is empty. It then loads fonts from the
 * preference list, registers the library path, prepares FFmpeg and the timer, and runs the main
 * form. Preferences are saved to the same file once the form's message loop ends.
 */
using DevComponents.DotNetBar;
using MPlayer.Common;
using MPlayer.Environment;
using MPlayer.FontService;
using MPlayer.Forms;
using MPlayer.Media;
using MPlayer.Options;
using MPlayer.Typeref;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MPlayer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Thread.CurrentThread.Name = "MPlayer";

            //Initialize Preference
            string config = ConfigurationManager.AppSettings["PreferenceFile"];
            // Preferences must be opened first, because the steps below read the execute directory
            // and the font list from them.
            Preference p = Preference.Instance;
            p.Open(config);

            EnsureAssociationsSet();

            //Set library path
            string library_path = string.Empty;
            switch (System.Environment.OSVersion.Platform)
            {
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.Win32NT:
                    // On Windows-family platforms, native libraries are taken from the "library"
                    // folder under the execute directory.
                    library_path = $"{p.PRIRORIODirectory.Execute}\\library";
                    break;
                case PlatformID.Unix:
                case PlatformID.MacOSX:
                    // On Unix and macOS the path comes from LD_LIBRARY_PATH, and any other
                    // platform value leaves it empty.
                    library_path = System.Environment.GetEnvironmentVariable("LD_LIBRARY_PATH");
                    break;
            }
            // An empty path, from an unset variable or an unmatched platform, ends Main here, so
            // the form never runs and preferences are not saved.
            if (string.IsNullOrEmpty(library_path))
            {
                _ = MessageBoxEx.Show($"Library path is empty");
                return;
            }

            // Init FontHelper
            FontHelper fonthelper = FontHelper.Instance;
            foreach (FontItem fi in p.FontList)
            {
                // Each font file is resolved relative to the execute directory and registered
                // under its index.
                fonthelper.AddFontFace(Path.Combine(p.PRIRORIODirectory.Execute, fi.Filename) ?? "", fi.Index);
            }
            fonthelper.SetDefaultFont(FONTS.REGULAR);

            InteropHelper.ResisterLibrariesSearchPath(library_path);

            //Prepare for FFmpeg
            Media.FFmpeg.RegisterLibrary();

            //Init timer
            Event.InitTimer();


            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // The first command-line argument, if any, goes to the form, and null is passed
                // when there are none.
                System.Windows.Forms.Application.Run(new MPlayerForm(args.Length > 0 ? args[0] : null));
            }
            catch (Exception ex)
            {
                // Exceptions that escape the message loop are reported and not rethrown, so the
                // save below still runs.
                Exceptions.ExceptionInfo(ex);
            }


            p.Save(config);
        }

        public static void EnsureAssociationsSet()
        {
            // Associates the .mcrproj extension with the running executable's own path.
            var filetypeAssociation = new FileAssociation
            {
                Extension = ".mcrproj",
                ProgId = "MC_Resource_Project",
                FileTypeDescription = "MC Resource Project",
                ExecutableFilePath = Process.GetCurrentProcess().MainModule.FileName
            };

            FileAssociations.EnsureAssociationsSet(new FileAssociation[] { filetypeAssociation });
        }
    }
}
