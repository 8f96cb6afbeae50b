using System.Windows.Forms;

namespace MPlayer
{
    /// <summary>
    /// Toast notification level.
    /// </summary>
    public enum ToastLevel
    {
        /// <summary>
        /// 错误
        /// </summary>
        Error,

        /// <summary>
        /// 警告
        /// </summary>
        Warning,

        /// <summary>
        /// 信息
        /// </summary>
        Info,

        /// <summary>
        /// Last after Error, Warning and Info, with numeric value 3.
        /// </summary>
        Verbose,
    }
}
