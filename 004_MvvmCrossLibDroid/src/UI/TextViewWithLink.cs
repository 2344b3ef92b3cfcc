/*
 * Shows text in which links are marked as #<a>…</a>#. The markers are stripped for display and
 * each marked segment is styled bold and blue. Every constructor installs an MvxMovementMethod
 * whose clicks are forwarded to OnClickLinkAction.
 */
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using System;
using System.Linq;
using static MvvmCrossLib.Droid.UI.MvxMovementMethod;

namespace MvvmCrossLib.Droid.UI
{
    public class TextViewWithLink : Android.Widget.TextView
    {
        /// <summary>
        /// Hides TextView.Text with new, so an assignment through a TextView-typed reference skips
        /// the marker handling.
        /// </summary>
        public new string Text
        {
            get => base.Text;
            set
            {
                string newText = value.Replace("#<a>", "");
                newText = newText.Replace("</a>#", "");

                base.Text = newText;
                ParseText(value);
            }
        }

        /// <summary>
        /// Receives the string MvxMovementMethod passes, which is empty.
        /// </summary>
        public OnClickLinkDelegate OnClickLinkAction;

        public TextViewWithLink(Context context) : base(context)
        {
            Init();
        }

        public TextViewWithLink(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public TextViewWithLink(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public TextViewWithLink(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        protected TextViewWithLink(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        private void Init()
        {
            LinksClickable = true;
            var mvmTextView = new MvxMovementMethod();
            mvmTextView.OnClick += OnClickLink;
            // Add link handling
            MovementMethod = mvmTextView;
        }

        private void OnClickLink(string link)
        {
            OnClickLinkAction?.Invoke(link);
        }

        private void ParseText(string text)
        {
            string newText = text.Replace("#<a>", "");
            newText = newText.Replace("</a>#", "");

            var builder = new SpannableStringBuilder(newText);
            // For "Read #<a>terms</a># now" the display text is "Read terms now" and the split
            // gives "Read ", "<a>terms</a>" and " now"; "terms" is found at index 5, so characters
            // 5 to 10 are styled.
            string[] splitText = text.Split('#');

            foreach (var item in splitText)
            {
                if (item.Contains("<a>"))
                {
                    string toHightline = item.Replace("<a>", "");
                    toHightline = toHightline.Replace("</a>", "");
                    // IndexOf finds the first occurrence, so if the link text also appears earlier
                    // as plain text, that earlier copy is styled.
                    int firstPos = newText.IndexOf(toHightline);

                    builder.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Bold), firstPos, firstPos + toHightline.Length, SpanTypes.ExclusiveExclusive);
                    builder.SetSpan(new ForegroundColorSpan(Android.Graphics.Color.Blue), firstPos, firstPos + toHightline.Length, SpanTypes.ExclusiveExclusive);
                }
            }
            TextFormatted = builder;
        }
    }
}
