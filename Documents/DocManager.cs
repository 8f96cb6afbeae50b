/*
 * Reads a project JSON file to learn its SIGNBOARD format and falls back to M10 when none can be
 * read. Open logs any exception through ExceptionInfo and returns null.
 */
using MPlayer.Common;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace MPlayer.Documents
{
    public class DocManager
    {
        public static SIGNBOARD GetDocFormat(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException($"Project file not found!: {filename}");

            // Malformed JSON throws here, outside the try, so the error reaches the caller instead
            // of falling back to M10.
            JObject doc = JObject.Parse(File.ReadAllText(filename));
            if (doc == null) throw new FileLoadException("Project file open fail!");

            try
            {
                // A missing "SignBoard" key yields null and so M10; a value that cannot be
                // converted throws into the catch, which also returns M10.
                return doc["SignBoard"]?.ToObject<SIGNBOARD>() ?? SIGNBOARD.M10;
            }
            catch (Exception x)
            {
                x.ExceptionInfo();
                return SIGNBOARD.M10;
            }
        }

        public static PRIRORIODocument Open(string filename)
        {
            try
            {
                return null;
            }
            catch (Exception x)
            {
                x.ExceptionInfo();
                return null;
            }
        }
    }
}
