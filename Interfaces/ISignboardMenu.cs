/*
 * Signboard editing commands for creating an advert pack, adding content, and deleting.
 */
namespace MPlayer.Interfaces
{
    public interface ISignboardMenu
    {
        void NewAdvertPack();

        void AddText();

        void AddImage();

        void AddMovie();

        void AddDate();

        void AddTemp();

        void AddClock();

        void Delete();
    }
}
