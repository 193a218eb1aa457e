// Stand-ins of android.text's input types, spannable strings and text-change events.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        TextVariationEmailAddress = 0x20,
        TextVariationPassword = 0x80,
        TextVariationWebEmailAddress = 0xd0,
        TextFlagCapWords = 0x2000,
        NumberFlagDecimal = 0x2000,
        TextFlagMultiLine = 0x20000,
        TextFlagImeMultiLine = 0x40000,
    }

    public enum SpanTypes
    {
        InclusiveExclusive = 0x11,
    }

    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string _text;
        readonly List<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> _spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableString(string source) => _text = source ?? "";

        /// <summary>
        /// Spans are stored unchecked; Android throws IndexOutOfBoundsException when start or end
        /// lies outside the text or end comes before start.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => _spans.Add((what, start, end, flags));

        public int Length() => _text.Length;

        public override string ToString() => _text;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public IEnumerable<char> Text { get; }

        public int Start { get; }

        public int BeforeCount { get; }

        public int AfterCount { get; }
    }
}
