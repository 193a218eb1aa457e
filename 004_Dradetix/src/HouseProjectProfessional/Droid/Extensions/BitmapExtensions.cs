using System.Drawing;
using Graphics = Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace HouseProjectProfessional.Droid.Extensions
{
    public static class BitmapExtensions
    {
        public static Graphics.Bitmap DrawableToBitmap(this Graphics.Drawables.Drawable drawable)
        {
            // A BitmapDrawable already wraps a bitmap, so it is returned as is rather than
            // redrawn.
            if (drawable is BitmapDrawable drawable1)
            {
                return drawable1.Bitmap;
            }

            // Other drawables are rendered onto a new ARGB bitmap at their intrinsic size, or at
            // 1 pixel in a dimension where no intrinsic size is set.
            var bitmap = Graphics.Bitmap.CreateBitmap(
                                    System.Math.Max(1, drawable.IntrinsicWidth),
                                    System.Math.Max(1, drawable.IntrinsicHeight), 
                                    Graphics.Bitmap.Config.Argb8888);
            var canvas = new Graphics.Canvas(bitmap);
            // Without bounds the drawable would draw nothing, so it is stretched to fill the whole
            // canvas.
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);

            return bitmap;
        }
    }
}
