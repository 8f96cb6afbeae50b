using MPlayer.Data;

namespace MPlayer.Documents
{
    /// <summary>
    /// Структура для работы с "вывеской"
    /// </summary>
    public struct SBOARD_INFO
    {
        /// <summary>Вывеска</summary>
        public SIGNBOARD sboard;
        /// <summary>Предельная ширина</summary>
        public int MaxWidth;
        /// <summary>Предельная высота</summary>
        public int MaxHeight;

        /// <summary>
        /// Copies the sign and both limits as given. Nothing checks the limits, so zero or negative
        /// values pass through unchanged.
        /// </summary>
        public SBOARD_INFO(SIGNBOARD sb, int cx, int cy)
        {
            sboard = sb;
            MaxWidth = cx;
            MaxHeight = cy;
        }
    }
}
