using System;
using System.Drawing;
using System.Windows.Forms;


namespace MPlayer.Menus
{
	/// <summary>
	/// Popup displayed on the target control
	/// </summary>
	public abstract class BaseMenu : IDisposable
	{
		#region Field
		// [Class field/List] =======================================
		ContextMenuStrip ctxMenu;
		/// <summary>
		/// The popup is shown against this control, so positions passed to Show are relative to it.
		/// </summary>
		Control parentControl;
		#endregion Field

		#region Constructor
		// [Constructor] ============================================
		protected BaseMenu(Control control)
		{
			parentControl = control;
			ctxMenu = new ContextMenuStrip();
		}
		#endregion Constructor

		#region Method [IDisposable]
		// [IDisposable] ============================================
		public void Dispose()
		{
			// Removing the items drops the click handlers that AddMenu attached to them.
			ctxMenu.Items.Clear();
			ctxMenu.Dispose();
		}
		#endregion Method [IDisposable]

		#region Method [Public]
		// [Public] =================================================
		/// <summary>
		/// Add menu
		/// </summary>
		/// <param name="menuText" >Display menu name</param>
		/// <param name="handler" >Click event handler</param>
		public void AddMenu(string menuText, EventHandler handler)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(menuText);
			item.Click += handler;
			// Items appear in the order AddMenu is called, and the same text added twice gives two
			// separate items.
			ctxMenu.Items.Add(item);
		}

		/// <summary>
		/// Displays a popup menu at the specified position
		/// </summary>
		/// <param name="pos" >Popup menu position</param>
		public void Show(Point pos)
		{
			// pos is in the client coordinates of parentControl, not the screen.
			ctxMenu.Show(parentControl, pos);
		}
		#endregion Method [Public]
	}
}
