using System.Windows.Forms;
using MPlayer.Menus;

namespace MPlayer.Controls
{
    public class ResourceTree : DragTreeView
    {
        #region Field

        private PRIRORIOMenuAdd prirorioMenu;

        #endregion

        #region Constructor

        public ResourceTree()
        {
        }

        #endregion



        #region Init

        private void InitNode()
        {
            
        }

        #endregion

        #region Override

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // A right click on a node selects it, so later commands act on that node. On empty
            // space it opens the add menu, or nothing before SetPRIRORIOMenu.
            if (e.Button == MouseButtons.Right)
            {
                var nodeAt = GetNodeAt(e.Location);

                if (nodeAt == null)
                {
                    prirorioMenu?.Show(e.Location);
                }
                else
                {
                    SelectedNode = nodeAt;
                }
            }
        }
        #endregion

        #region Public

        /// <summary>
        /// Each call replaces the previous menu with one bound to the new handler.
        /// </summary>
        public void SetPRIRORIOMenu(Interfaces.ISignboardMenu handler)
        {
            prirorioMenu = new PRIRORIOMenuAdd(this, handler);
        }


        #endregion
    }
}
