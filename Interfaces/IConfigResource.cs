/*
 * IResource is a disposable, file-backed resource with a bitmap and a position; IConfigResource
 * returns integer arguments.
 */
namespace MPlayer.Interfaces
{
    public interface IConfigResource
    {
        int[] GetArgs();
    }

    public interface IResource : System.IDisposable
    {
        string FilePath { get; set; }
        bool Save();
        void Close();
        System.Drawing.Bitmap Bitmap { get; }
        int Position { set; get; }
    }
}
