/*
 * Exposes a fixed set of named static colors typed as System.Drawing.Color, each read once from a
 * Colors member when the class is first used.
 */
using SplatColor = System.Drawing.Color;

namespace HouseProject.Core.ColorsEstimate
{
    public static class ColorDots
    {
        public static SplatColor Orange { get; } = Colors.Orange;

        public static SplatColor Blue { get; } = Colors.Orange;

        public static SplatColor Yellow { get; } = Colors.Orange;

        public static SplatColor Red { get; } = Colors.Orange;

        public static SplatColor Green { get; } = Colors.Orange;

        public static SplatColor Pink { get; } = Colors.Orange;
    }
}
