// Stand-in of Android.Graphics.Color: an ARGB value compared by value.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color : IEquatable<Color>
    {
        readonly int _argb;

        public Color(int argb) => _argb = argb;

        public Color(int r, int g, int b, int a) => _argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | b & 0xff;

        public static Color Black => new Color(unchecked((int)0xff000000));

        public static Color White => new Color(unchecked((int)0xffffffff));

        public static Color Red => new Color(unchecked((int)0xffff0000));

        public static Color Orange => new Color(unchecked((int)0xffffa500));

        public static Color LightGray => new Color(unchecked((int)0xffd3d3d3));

        public static Color Transparent => new Color(0);

        public int ToArgb() => _argb;

        /// <summary>
        /// Reads "#RRGGBB" or "#AARRGGBB"; anything else throws, as on Android.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Android's parseColor also takes color names such as "red" or "gray", which all throw
            // here; and because HexNumber allows white space at either end, "# 12345" parses here
            // but throws on Android.
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
            {
                return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xff000000 : value)));
            }
            throw new ArgumentException("Unknown color");
        }

        public bool Equals(Color other) => _argb == other._argb;

        public override bool Equals(object obj) => obj is Color other && Equals(other);

        public override int GetHashCode() => _argb;

        public static bool operator ==(Color left, Color right) => left._argb == right._argb;

        public static bool operator !=(Color left, Color right) => left._argb != right._argb;

        public static implicit operator int(Color color) => color._argb;

        public override string ToString() => "#" + ((uint)_argb).ToString("x8");
    }
}
