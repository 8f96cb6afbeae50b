/*
 * Document commands: open, save, export to a directory, and a modified check.
 */
namespace MPlayer.Interfaces
{
    public interface IDocMenu
    {
        bool Open(string filename);

        bool Save();

        bool Export(string dir);

        bool IsModify();
    }
}
