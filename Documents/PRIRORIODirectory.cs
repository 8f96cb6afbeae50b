/*
 * Keeps the application's folder layout. Assigning AppData derives the document, thumbnail,
 * source, target and temp folders beneath it and creates them on disk. Execute is only stored, and
 * the two extension properties default to the project and output file suffixes.
 */
using System.IO;

namespace MPlayer.Documents
{
    public class PRIRORIODirectory
    {
        private string _appData;

        private const string _szDirDocument = "document";
        private const string _szDirThumbnail = "thumbnail";
        private const string _szDirSource = "source";

        private const string _szDirTarget = "target";
        private const string _szDirTemp = "temp";

        public string Execute { get; set; }
        public string AppData
        {
            get { return _appData; }
            // All five paths are set before checkDirs runs, because it creates exactly these paths
            // and would otherwise use the old ones.
            set
            {
                _appData = value;
                Document = Path.Combine(_appData, _szDirDocument);
                Thumbnail = Path.Combine(_appData, _szDirThumbnail);
                Source = Path.Combine(_appData, _szDirSource);

                Target = Path.Combine(_appData, _szDirTarget);
                Temp = Path.Combine(_appData, _szDirTemp);
                checkDirs();
            }
        }

        public string Document { get; internal set; }
        public string Thumbnail { get; internal set; }
        public string Source { get; internal set; }

        public string Target { get; internal set; }
        public string Temp { get; internal set; }

        public string DocumentExt { get; internal set; } = ".mcrproj";
        public string TargetExt { get; internal set; } = ".prirorio";

        /// <summary>
        /// Directory.CreateDirectory does nothing for a folder that already exists and also creates
        /// missing parents, so this can run on every AppData change.
        /// </summary>
        protected void checkDirs()
        {
            Directory.CreateDirectory(AppData);

            Directory.CreateDirectory(Document);
            Directory.CreateDirectory(Thumbnail);
            Directory.CreateDirectory(Source);

            Directory.CreateDirectory(Target);
            Directory.CreateDirectory(Temp);
        }
    }
}
