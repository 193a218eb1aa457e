// Stand-in of the framework's rounded-rectangle drawable: a fill colour and a stroke of a width and colour.
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Bss.Graphics.Drawables
{
    public class BorderDrawable : Drawable
    {
        /// <summary>
        /// Corner radius in pixels.
        /// </summary>
        public float Radius { get; set; }

        /// <summary>
        /// Stroke width in pixels.
        /// </summary>
        public float LineWidth { get; set; }

        public Color LineColor { get; set; }

        public Color FillColor { get; set; }
    }
}
