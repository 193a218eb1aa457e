// Stand-ins of android.graphics.drawable's Drawable and BitmapDrawable: bounds and sources, nothing is drawn.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public virtual int IntrinsicWidth => -1;

        public virtual int IntrinsicHeight => -1;

        internal (int Left, int Top, int Right, int Bottom) Bounds { get; private set; }

        /// <summary>
        /// What the screen print names this drawable by (a resource name or a URL), if anything.
        /// </summary>
        internal virtual string Source => null;

        public virtual void Draw(Canvas canvas)
        {
        }

        public void SetBounds(int left, int top, int right, int bottom) => Bounds = (left, top, right, bottom);
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable()
        {
        }

        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) => Bitmap = bitmap;

        public Bitmap Bitmap { get; }

        public override int IntrinsicWidth => Bitmap?.Width ?? -1;

        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }

    /// <summary>
    /// A drawable of the app's resources, known by its name.
    /// </summary>
    sealed class ResourceDrawable : Drawable
    {
        readonly string _name;

        internal ResourceDrawable(string name) => _name = name;

        internal override string Source => _name;
    }
}
