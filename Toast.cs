/*
 * A singleton that shows notifications as a message box owned by a parent control, which is set
 * through SetParent.
 */
using DevComponents.DotNetBar;
using MPlayer.Typeref;
using System.Windows.Forms;

namespace MPlayer
{
    //for windows forms
    public class Toast : Singleton<Toast>
    {
        private Control parentControl = null;
        /// <summary>
        /// The private constructor keeps outside code from creating instances.
        /// </summary>
        private Toast() { }

        //constant
        const int interval = 3000;
        const eToastGlowColor color = eToastGlowColor.Blue;
        const eToastPosition position = eToastPosition.BottomCenter;

        public static void Show(ToastLevel level, string caption, string message)
        {
            // The box is owned by the control passed to SetParent, which stays null until that
            // call.
            MessageBoxEx.Show(Instance.parentControl, message, caption);
        }

        public void SetParent(Control parent)
        {
            this.parentControl = parent;
        }
    }
}
