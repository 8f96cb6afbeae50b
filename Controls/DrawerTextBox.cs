/*
 * Rich text box that takes over painting and caret handling through Win32 calls. Paint messages
 * are validated and swallowed instead of reaching the base control, and reflected notifications go
 * to the ShowCaret method rather than to the base. Setting FontSize makes a caret one pixel wide
 * and as tall as the size.
 */
using MPlayer.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class DrawerTextBox : RichTextBox
    {
        [DllImport("user32.dll", EntryPoint = "CreateCaret")]
        private static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);
        [DllImport("user32.dll", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "SetCaretPos")]
        private static extern bool SetCaretPos(int X, int Y);
        [DllImport("user32.dll", EntryPoint = "ValidateRect")]
        private static extern bool ValidateRect(IntPtr hWnd, IntPtr lpRect);

        // 重新定义需要处理的win api调用常量
        private const int WM_USER = 0x0400;
        private const int WM_NOTIFY = 0x004E;
        /// <summary>
        /// WM_USER plus 0x1C00 is 0x2000, the offset Windows Forms adds to messages it reflects
        /// back to the child control, so the notify case matches 0x204E.
        /// </summary>
        private const int WM_REFLECT = WM_USER + 0x1C00;
        private const int WM_PAINT = 0x000F;

        protected List<DrawerItem> _textItem; // Document

        #region Public Propertis
        public int FontSize { get => _fontHeight; set => SetFontSize(value); }
        #endregion
        #region Construct
        public DrawerTextBox()
        {
            _textItem = new List<DrawerItem>();
            FontSize = 64;
            SetStyle(ControlStyles.UserPaint, true);
        }
        #endregion

        #region Drawing
        protected int _fontHeight;
        #endregion

        /// <summary>
        /// Reading Handle creates the window if needed, so the constructor's FontSize assignment
        /// creates it; each call makes a caret 1 pixel wide and height pixels tall for this window.
        /// </summary>
        protected void SetFontSize(int height)
        {
            _fontHeight = height;
            CreateCaret(this.Handle, System.IntPtr.Zero, 1, _fontHeight);
        }

        #region Caret
        private void ShowCaret()
        {

        }
        #endregion

        #region Message handles
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_PAINT:
                    {
                        // The update region is validated, or WM_PAINT keeps coming.
                        ValidateRect(m.HWnd, IntPtr.Zero);
                    }
                    break;
                case WM_REFLECT + WM_NOTIFY:
                    ShowCaret();
                    break;
                default: base.WndProc(ref m); break;
            }
        }

        #endregion
    }
}
