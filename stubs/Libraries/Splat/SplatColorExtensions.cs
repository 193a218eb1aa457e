// Stand-in of Splat.Drawing's Android colour conversion.
namespace Splat
{
    public static class SplatColorExtensions
    {
        public static Android.Graphics.Color ToNative(this System.Drawing.Color color) => new Android.Graphics.Color(color.ToArgb());
    }
}
