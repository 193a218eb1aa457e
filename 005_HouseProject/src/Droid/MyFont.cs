/*
 * Holds the Open Sans typefaces as static properties, one per weight and style, ten in all. Each
 * is created from Application.Context.Assets by the static initializer the first time any MyFont
 * member is used. All ten asset files are therefore read together at that moment and reused
 * afterwards. That first use must come after the Android application context exists, and the
 * private setters mean only this class can replace a typeface.
 */
using Android.App;
using Android.Graphics;

namespace HouseProject.Droid
{
    public static class MyFont
    {
        public static Typeface Bold { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Bold.ttf");

        public static Typeface BoldItalic { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-BoldItalic.ttf");

        public static Typeface ExtraBold { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-ExtraBold.ttf");

        public static Typeface ExtraBoldItalic { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-ExtraBoldItalic.ttf");

        public static Typeface Italic { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Italic.ttf");

        public static Typeface Light { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Light.ttf");

        public static Typeface LightItalic { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-LightItalic.ttf");

        public static Typeface Regular { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Regular.ttf");

        public static Typeface Semibold { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Semibold.ttf");

        /// <summary>
        /// The property is spelled Semibolditalic while its asset is OpenSans-SemiboldItalic.ttf,
        /// and callers use the name as written.
        /// </summary>
        public static Typeface Semibolditalic { get; private set; } =
            Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-SemiboldItalic.ttf");
    }
}
