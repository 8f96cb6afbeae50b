/*
 * Writes file-type registrations under the current user's Software\Classes key. For each
 * association, the extension key points to the ProgId, the ProgId key holds the description, and
 * its shell\open\command key holds the launch command. Each value is written only where it differs
 * from the stored one.
 */
using Microsoft.Win32;

namespace MPlayer
{
    public class FileAssociation
    {
        public string Extension { get; set; }
        public string ProgId { get; set; }
        public string FileTypeDescription { get; set; }
        public string ExecutableFilePath { get; set; }
    }

    /// <summary>
    /// Registers file extensions for the current user, so that opening such a file starts the
    /// executable with the file as its argument.
    /// </summary>
    public static class FileAssociations
    {
        public static void EnsureAssociationsSet(FileAssociation[] associations)
        {
            foreach (var association in associations)
            {
                SetKeyDefaultValue($@"Software\Classes\{association.Extension}", association.ProgId);
                SetKeyDefaultValue($@"Software\Classes\{association.ProgId}", association.FileTypeDescription);
                // Quoting both the executable path and %1 keeps paths that contain spaces whole.
                SetKeyDefaultValue($@"Software\Classes\{association.ProgId}\shell\open\command", $"\"{association.ExecutableFilePath}\" \"%1\"");
            }
        }

        private static void SetKeyDefaultValue(string keyPath, string value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                // A null value name addresses the key's default value, so an equal stored value is
                // left unwritten.
                if (key.GetValue(null) as string != value)
                    key.SetValue(null, value);
            }
        }
    }
}
