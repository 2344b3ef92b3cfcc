// Stand-in for Android's android.text (Mono.Android): text-change event args and watchers, editable and
// spannable text (spans kept as data), input types and TextPaint.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    /// <summary>
    /// Holds the event arguments, span interfaces and text types that views use.
    /// SpannableStringBuilder stores spans but ignores their flags and never applies or returns
    /// them.
    /// </summary>
    public class TextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// In this stub start, before and after are dropped, unlike Mono.Android, which exposes
        /// them as Start, BeforeCount and AfterCount.
        /// </summary>
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
        }

        public IEnumerable<char> Text { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) => Editable = editable;
        public IEditable Editable { get; }
    }

    public interface ISpanned : ICharSequence
    {
    }

    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }

    public interface IEditable : ISpannable
    {
    }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        readonly System.Text.StringBuilder text;
        readonly List<(Java.Lang.Object What, int Start, int End)> spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableStringBuilder() : this("") { }
        public SpannableStringBuilder(string text) => this.text = new System.Text.StringBuilder(text ?? "");

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add((what, start, end));
        public char CharAt(int index) => text[index];
        public int Length() => text.Length;
        public override string ToString() => text.ToString();
        public IEnumerator<char> GetEnumerator() => text.ToString().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [Flags]
    public enum SpanTypes
    {
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
    }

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
        NumberFlagDecimal = 0x2000,
    }

    public class TextPaint : Android.Graphics.Paint
    {
        /// <summary>
        /// In this stub every width is half the text size, unlike Android, which measures each
        /// glyph.
        /// </summary>
        public void GetTextWidths(string text, int start, int end, float[] widths)
        {
            for (int i = start; i < end; i++)
                widths[i - start] = TextSize * 0.5f;
        }
    }
}
