/*
 * Holds the app's fixed palette as System.Drawing colors. Each color is a read-only static
 * property, built once when the class is first used.
 */
using SplatColor = System.Drawing.Color;

namespace HouseProject.Core
{
    public static class Colors
    {
        public static SplatColor Dark { get; } = SplatColor.FromArgb(255, 48, 48, 48);

        public static SplatColor Black { get; } = SplatColor.Black;

        public static SplatColor Transparent { get; } = SplatColor.Transparent;

        public static SplatColor Orange { get; } = SplatColor.FromArgb(255, 250, 162, 27);
        
        /// <summary>
        /// Same RGB as Orange with alpha 145 of 255, about 57% opaque, so whatever lies beneath
        /// shows through.
        /// </summary>
        public static SplatColor OrangeLight { get; } = SplatColor.FromArgb(145, 250, 162, 27);

        //#F7F1DE
        public static SplatColor OrangeComment { get; } = SplatColor.FromArgb(255, 247, 241, 222);

        public static SplatColor InactiveColor { get; } = SplatColor.LightGray;

        public static SplatColor SilverLight { get; } = SplatColor.FromArgb(255, 246, 247, 250);

        public static SplatColor SilverDark { get; } = SplatColor.FromArgb(255, 217, 217, 217);

        public static SplatColor BlueLight { get; } = SplatColor.FromArgb(255, 24, 138, 171);

        public static SplatColor GrayerDarker { get; } = SplatColor.FromArgb(255, 132, 132, 132);

        /// <summary>
        /// The three-argument FromArgb takes red, green and blue and sets alpha to 255, so this
        /// color and SeparatorColor are fully opaque.
        /// </summary>
        public static SplatColor Red { get; } = SplatColor.FromArgb(244, 67, 54);

        public static SplatColor Background { get; } = SplatColor.White;

        public static SplatColor SeparatorColor { get; } = SplatColor.FromArgb(199, 199, 204);
    }
}
