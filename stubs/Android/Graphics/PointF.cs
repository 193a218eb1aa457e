// Stand-in of android.graphics.PointF: a point with float coordinates.
namespace Android.Graphics
{
    public class PointF : Java.Lang.Object
    {
        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }
    }
}
