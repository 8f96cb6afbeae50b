namespace MPlayer.FontService
{
    /// <summary>
    /// Indexes into the faces FontHelper loads from Preference.FontList, in that list's order.
    /// </summary>
    public static class FONTS
    {
        /// <summary>The first face of the list, the fallback for characters a face lacks.</summary>
        public const int REGULAR = 0;
    }
}
