using System.Windows.Forms;
using MPlayer.Interfaces;


namespace MPlayer.Menus
{
	/// <summary>
	/// Signboard Media add menu control
	/// Provides a menu for adding images or videos to the signboard.
	/// </summary>
	public class PRIRORIOMenuAdd: BaseMenu
	{
		#region Field
		// [Class field/List] =======================================
		ISignboardMenu prirorioMenuHandler;
		#endregion Field

		#region Constructor
		// [Constructor] ============================================
		public PRIRORIOMenuAdd(Control control, ISignboardMenu handler):
			base(control)
		{
			// Media add image menu event handler
			prirorioMenuHandler = handler;
			
			// Add menu <Image>, <Movie>
			AddMenu("Add Image", (o, e) => {
				// The handler is checked when the item is clicked, so a null handler leaves the
				// items visible but makes clicks do nothing.
				if (prirorioMenuHandler != null) prirorioMenuHandler.AddImage();
			});
			AddMenu("Add Movie", (o, e) => {
				if (prirorioMenuHandler != null) prirorioMenuHandler.AddMovie();
			});
		}
		#endregion Constructor
	}
}
