namespace Dradetix.Core
{
    /// <summary>
    /// Type of the fonts that can be used into the app.
    /// </summary>
    public static class FontType
    {
        /// <summary>
        /// Regular font type (weight:400).
        /// </summary>
        public const int Regular = 0;

        /// <summary>
        /// Semibold font type (weight:800).
        /// </summary>
        public const int Semibold = 1;

        /// <summary>
        /// Bold font type (weight:900)
        /// </summary>
        public const int Bold = 2;

        /// <summary>
        /// Light font type: drawn with the regular weight.
        /// </summary>
        public const int Light = Regular;
    }
}
