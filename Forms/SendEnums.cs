/*
 * Declares two plain enums: three client view modes, and the four states a send can report.
 */
using System.Windows.Forms;

using MPlayer.Common;
using MPlayer.Controls;
using MPlayer.Data;
using MPlayer.Net;
using MPlayer.Net.DataContracts;

namespace MPlayer.Forms
{
    internal enum ClientViewMode
    {
        All,
        AutoSearch,
        UserGroup,
    }

    public enum SendStatus
    {
        Begin,
        Success,
        Transfer,
        Error,
    }
}
