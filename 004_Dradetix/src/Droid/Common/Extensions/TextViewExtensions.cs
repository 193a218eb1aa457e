/*
 * Writes one or two colored lines into a TextView; the shorter overload uses black for the first
 * line and red for the second.
 */
using System;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;

namespace Dradetix.Droid.Common.Extensions
{
    public static class TextViewExtensions
    {
        public static void Set2RowsText(this TextView self, string row1, string row2)
        {
            Set2RowsText(self, row1, row2, Color.Black, Color.Red);
        }

        public static void Set2RowsText(this TextView self, string row1, string row2, Color colorRow1, Color colorRow2)
        {
            row1 = row1 ?? "";
            row2 = row2 ?? "";

            if (!string.IsNullOrEmpty(row2))
            {
                // A run of spaces and a line break separate the rows, so the second color starts
                // right where row1 ends.
                row2 = "             " + Environment.NewLine + row2;
            }
            else
            {
                // An empty row2 gives plain row1 text and returns before line count, gravity and
                // input type are set, so values from an earlier two-row call stay in place.
                self.Text = row1;
                return;
            }

            string fullText = row1 + row2;

            var str = new SpannableString(fullText);

            // For row1 "Total", the first color covers [0,5) and the second covers [5,end).
            str.SetSpan(new ForegroundColorSpan(colorRow1), 0, row1.Length, SpanTypes.InclusiveExclusive);
            str.SetSpan(new ForegroundColorSpan(colorRow2), row1.Length, fullText.Length, SpanTypes.InclusiveExclusive);

            self.SetText(str, TextView.BufferType.Spannable);
            self.SetLines(2);
            self.SetHorizontallyScrolling(false);
            self.InputType = InputTypes.ClassText | InputTypes.TextFlagImeMultiLine;
            self.Gravity = Android.Views.GravityFlags.Center;
        }
    }
}
