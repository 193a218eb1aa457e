// Stand-in of android.text.style.ForegroundColorSpan: a text colour over a span.
namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color) => ForegroundColor = color.ToArgb();

        public int ForegroundColor { get; }
    }
}
