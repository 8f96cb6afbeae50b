/*
 * Tree node tying a document to one advert pack. It shows the pack's name, or a resource string
 * when the name is empty, and always uses the new-advert icon.
 */
using DevComponents.AdvTree;
using MPlayer.Documents;

namespace MPlayer.Controls
{
    public class AdvertPackNode : Node
    {
		public PRIRORIODocument Document
		{
			get;
			internal set;
		}
        public MPlayer.Data.AdvertPack AdvertPack
		{
			get;
			internal set;
		}
        public AdvertPackNode(PRIRORIODocument doc, MPlayer.Data.AdvertPack advertPack)
        {
			Document = doc;
			AdvertPack = advertPack;
			Text = AdvertPack.Name;
			if (Text?.Length == 0)
			{
				Text = Properties.Resources.NewAdvert;
			}
			Image = Properties.Resources.p16_new_advert;
		}
	}
}
