/*
 * Callbacks for files and for items dropped onto a view.
 */
namespace MPlayer.Interfaces
{
    public interface IDropHandler
    {
        void OnDropFiles(object sender, DragFileEventArgs e);

        void OnDropItems(object sender, DragItemEventArgs e);
    }
}
