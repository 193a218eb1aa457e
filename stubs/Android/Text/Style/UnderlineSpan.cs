// Stand-in of android.text.style.UnderlineSpan: underlined text over a span.
namespace Android.Text.Style
{
    public class UnderlineSpan : Java.Lang.Object
    {
    }
}
