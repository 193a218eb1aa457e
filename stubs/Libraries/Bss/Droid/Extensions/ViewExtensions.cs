// Stand-in of the framework's view helpers: sizes, fonts, html and underlined text, colours, visibility, lookups.
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Bss.Droid.Utils;

namespace Bss.Droid.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// The typeface added to FontManager for the font type; a type never added keeps the current one.
        /// </summary>
        public static void SetFont(this TextView textView, int fontType) => textView.Typeface = FontManager.GetFont(fontType) ?? textView.Typeface;

        public static void SetFont(this TextView textView, Typeface typeface) => textView.Typeface = typeface;

        /// <summary>
        /// Every text view in the tree gets the typeface.
        /// </summary>
        public static void SetFonts(this View view, Typeface typeface)
        {
            if (view is TextView textView)
            {
                textView.Typeface = typeface;
            }
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    group.GetChildAt(i).SetFonts(typeface);
                }
            }
        }

        /// <summary>
        /// Shows the HTML as text: line and paragraph breaks kept, other tags dropped, entities decoded.
        /// </summary>
        public static void SetHtml(this TextView textView, string html)
        {
            var text = Regex.Replace(html ?? "", @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</(p|div|h\d|li)\s*>", "\n", RegexOptions.IgnoreCase);
            textView.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Trim();
        }

        public static void SetUnderline(this TextView textView)
        {
            var text = new SpannableString(textView.Text);
            text.SetSpan(new UnderlineSpan(), 0, text.Length(), SpanTypes.InclusiveExclusive);
            textView.SetText(text, TextView.BufferType.Spannable);
        }

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB" to a colour; transparent without a text.
        /// </summary>
        public static Color ToColor(this string hex) => string.IsNullOrEmpty(hex) ? Color.Transparent : Color.ParseColor(hex);

        /// <summary>
        /// True is Visible; false is Gone when goneWhenFalse, else Invisible.
        /// </summary>
        public static ViewStates ToViewState(this bool visible, bool goneWhenFalse) =>
            visible ? ViewStates.Visible : goneWhenFalse ? ViewStates.Gone : ViewStates.Invisible;

        /// <summary>
        /// The stand-in device has no soft keyboard, so there is nothing to hide.
        /// </summary>
        public static void HideKeyboard(this View view)
        {
        }

        /// <summary>
        /// The first view of the type in the tree under view (view included), depth first; null if none.
        /// </summary>
        public static T GetViewWithType<T>(this View view) where T : View
        {
            if (view is T match)
            {
                return match;
            }
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    var found = group.GetChildAt(i).GetViewWithType<T>();
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public static void SetChildVisibility(this ViewGroup group, ViewStates visibility)
        {
            for (var i = 0; i < group.ChildCount; i++)
            {
                group.GetChildAt(i).Visibility = visibility;
            }
        }
    }
}
