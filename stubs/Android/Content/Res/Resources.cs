// Stand-in of android.content.res.Resources: ids and dimensions of the app's Resource class and values/dimens.xml.
using System;
using Android.Device;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public float GetDimension(int id) =>
            ResourceTables.Dimension(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public int GetDimensionPixelSize(int id)
        {
            var value = GetDimension(id);
            var size = (int)(value + 0.5f);
            return size != 0 || value == 0 ? size : value > 0 ? 1 : -1;
        }

        public int GetIdentifier(string name, string defType, string defPackage) => ResourceTables.Id(defType, name);

        /// <summary>
        /// Always throws in this stub, whatever the id, whereas Android returns the color state
        /// list of a defined color resource.
        /// </summary>
        public ColorStateList GetColorStateList(int id, Theme theme) =>
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public class Theme : Java.Lang.Object
        {
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(Android.Graphics.Color color) => DefaultColor = color.ToArgb();

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color);
    }

    public class AssetManager : Java.Lang.Object
    {
        internal static AssetManager Instance { get; } = new AssetManager();
    }
}
