/*
 * Static helpers for a Windows Forms tool: choosing a combo box entry by value, letting the user
 * pick files while remembering the folder, making short random file names, turning bytes into hex
 * text, and listing MD5 hashes of files. The methods share no state. GetFileHash builds a
 * HashValue per file, and HashValue turns each digest into text through ByteArrayToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace MPlayer.Library.Common
{
    using Environment = System.Environment;

    public class Utils
    {
        public static void ComboBox_SelectIndex(ComboBox control, object value)
        {
            // Starts at 0, and IndexOf replaces it with -1 when the value is missing, which leaves
            // the box with no selection.
            int index = 0;
            try
            {
                if (control.Items.Count > 0)
                    index = control.Items.IndexOf(value);
            }
            finally
            {
                // Runs even if the lookup throws, so an index is set whatever happens.
                control.SelectedIndex = index;
            }
        }

        public static string[] GetSelectFiles(string filter, ref string dir)
        {
            OpenFileDialog openTargetDialog = new OpenFileDialog();
            openTargetDialog.Filter = filter;
            openTargetDialog.Multiselect = true;
            openTargetDialog.CheckPathExists = openTargetDialog.CheckFileExists = true;
            openTargetDialog.InitialDirectory = dir;
            // A cancelled dialog gives null, not an empty array, and leaves dir unchanged.
            if (openTargetDialog.ShowDialog() != DialogResult.OK) return null;
            if (openTargetDialog.FileNames.Length > 0)
                dir = Path.GetDirectoryName(openTargetDialog.FileNames[0]);
            return openTargetDialog.FileNames;
        }

        public static string NewFilename()
        {
            Guid guid = Guid.NewGuid();
            // Takes the first four bytes of a new GUID as an unsigned number and writes it as
            // exactly eight uppercase hex digits, for example "0A1B2C3D".
            return BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0).ToString("X8");
        }

        public static string HexDump(byte[] bytes, int length = 0, int bytesPerLine = 16)
        {
            if (bytes == null) return "<null>";

            // A length of zero or less dumps the whole array, and a larger length is cut to the
            // array size.
            int bytesLength = (length <= 0) ? bytes.Length : Math.Min(length, bytes.Length);

            char[] hexChars = "0123456789ABCDEF".ToCharArray();

            int firstHexColumn =
                  8                   // 8 characters for the address
                + 3;                  // 3 spaces

            // With 16 bytes per line this is 11 + 48 + 1 + 2 = 62, so the text part starts at
            // column 62.
            int firstCharColumn = firstHexColumn
                + bytesPerLine * 3       // - 2 digit for the hexadecimal value and 1 space
                + (bytesPerLine - 1) / 8 // - 1 extra space every 8 characters from the 9th
                + 2;                  // 2 spaces 

            int lineLength = firstCharColumn
                + bytesPerLine           // - characters to show the ascii value
                + Environment.NewLine.Length;  // Carriage return and line feed (should normally be 2)

            // One line buffer is reused for every row. Each row overwrites the address, hex and
            // text cells, so nothing from the previous row is left behind.
            char[] line = (new String(' ', lineLength - Environment.NewLine.Length) + Environment.NewLine).ToCharArray();
            int expectedLines = (bytesLength + bytesPerLine - 1) / bytesPerLine;
            StringBuilder result = new StringBuilder(expectedLines * lineLength);

            for (int i = 0; i < bytesLength; i += bytesPerLine)
            {
                // Writes the offset of the row as eight hex digits, most significant nibble first.
                line[0] = hexChars[(i >> 28) & 0xF];
                line[1] = hexChars[(i >> 24) & 0xF];
                line[2] = hexChars[(i >> 20) & 0xF];
                line[3] = hexChars[(i >> 16) & 0xF];
                line[4] = hexChars[(i >> 12) & 0xF];
                line[5] = hexChars[(i >> 8) & 0xF];
                line[6] = hexChars[(i >> 4) & 0xF];
                line[7] = hexChars[(i >> 0) & 0xF];

                int hexColumn = firstHexColumn;
                int charColumn = firstCharColumn;

                for (int j = 0; j < bytesPerLine; j++)
                {
                    // After every eighth byte the hex cursor moves one extra column, leaving a gap
                    // in the middle of the row.
                    if (j > 0 && (j & 7) == 0) hexColumn++;
                    // In a short last row the cells past the data are blanked so the row keeps its
                    // full width.
                    if (i + j >= bytesLength)
                    {
                        line[hexColumn] = ' ';
                        line[hexColumn + 1] = ' ';
                        line[charColumn] = ' ';
                    }
                    else
                    {
                        byte b = bytes[i + j];
                        line[hexColumn] = hexChars[(b >> 4) & 0xF];
                        line[hexColumn + 1] = hexChars[b & 0xF];
                        // Control bytes below 32 are shown as dots, and every other byte is cast
                        // straight to a char.
                        line[charColumn] = (b < 32 ? '.' : (char)b);
                    }
                    hexColumn += 3;
                    charColumn++;
                }
                result.Append(line);
            }
            return result.ToString();
        }

        public static string ByteArrayToString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            // Uses two uppercase hex digits per byte, so { 0x0A, 0xFF } gives "0AFF".
            Array.ForEach(bytes, b => sb.Append(b.ToString("X2")));
            return sb.ToString();
        }
        public static string GetFileHash(string[] files, bool json_type = false)
        {
            // Calculate the hash value of all files
            List<HashValue> lstHash = new List<HashValue>();
            // One MD5 instance hashes every file in turn.
            using (MD5 md5 = MD5.Create())
            {
                Array.ForEach(files, f =>
                {
                    FileInfo fileInfo = new FileInfo(f);
                    if (fileInfo.Exists)
                    {
                        using (var stream = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // Files that do not exist are skipped. The size is cast to int, so
                            // files of 2 GiB or more get the wrong value. The file is only read,
                            // so a read-only file or one open elsewhere is hashed too.
                            lstHash.Add(new HashValue(Path.GetFileName(f), (int)fileInfo.Length, md5.ComputeHash(stream)));
                        }
                    }
                });
            }

            var sb = new StringBuilder();
            if (json_type)
            {
                // The JSON form puts the list under "hash_list", with the filename, hash and
                // filesize of each entry.
                var objJson = Newtonsoft.Json.Linq.JArray.FromObject(lstHash);
                var rootJson = new Newtonsoft.Json.Linq.JObject();
                rootJson.Add("hash_list", objJson);
                sb.Append(rootJson.ToString());
            }
            else
            {
                lstHash.ForEach(h =>
                {
                    // The text form writes one "name,size,hash" line per file, in the order the
                    // files were given.
                    sb.AppendLine(string.Format("{0},{1},{2}", h.filename, h.filesize, h.hash));
                });
            }
            return sb.ToString();
        }

        // Hash값을 만들어 주는 클래스
        class HashValue 
        {
            public string filename { get; internal set; }
            public string hash { get; internal set; }
            public int filesize { get; internal set; }
            public HashValue(string fname, int size, byte[] hash_value)
            {
                filename = fname;
                // Stores the digest as uppercase hex text rather than as raw bytes.
                hash = ByteArrayToString(hash_value);
                filesize = size;
            }
        }
    }
}
