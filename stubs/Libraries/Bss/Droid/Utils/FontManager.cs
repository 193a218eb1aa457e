// Stand-in of the framework's font table: typefaces from the app's assets under a font type number.
using System.Collections.Generic;
using Android.App;
using Android.Graphics;

namespace Bss.Droid.Utils
{
    public static class FontManager
    {
        static readonly Dictionary<int, Typeface> Fonts = new Dictionary<int, Typeface>();

        public static void AddFromAssets(int fontType, string assetPath) =>
            Fonts[fontType] = Typeface.CreateFromAsset(Application.Context.Assets, assetPath);

        /// <summary>
        /// Null for a font type never added.
        /// </summary>
        public static Typeface GetFont(int fontType) => Fonts.TryGetValue(fontType, out var font) ? font : null;
    }
}
