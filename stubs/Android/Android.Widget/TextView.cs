// Stand-in for Android's android.widget TextView, EditText, Button, CheckBox, Switch (Mono.Android):
// text and checked state with their change events, fired as Android fires them.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    public class TextView : View
    {
        ICharSequence text = new Java.Lang.String("");

        public TextView(Context context) : this(context, null) { }
        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            if (Attr(attrs, "text") is string t)
                text = new Java.Lang.String(Android.StandIn.ResourceTable.ResolveText(t));
            if (Attr(attrs, "hint") is string h)
                Hint = Android.StandIn.ResourceTable.ResolveText(h);
            if (Attr(attrs, "inputType") is string input)
                InputType = input.Contains("Password") ? InputTypes.ClassText | InputTypes.TextVariationPassword : input.StartsWith("number") ? InputTypes.ClassNumber : InputTypes.ClassText;
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text { get => text.ToString(); set => TextFormatted = new Java.Lang.String(value); }

        public ICharSequence TextFormatted
        {
            get => text;
            set
            {
                var old = text.ToString();
                var now = value ?? new Java.Lang.String("");
                text = now;
                TextChanged?.Invoke(this, new TextChangedEventArgs(now.ToString(), 0, old.Length, now.Length()));
                var editable = new SpannableStringBuilder(now.ToString());
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
                OnTextSet();
            }
        }

        internal virtual void OnTextSet() { }

        public int Length() => text.Length();

        public string Hint { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public ImeAction ImeOptions { get; set; }
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; } = 14;
        public Typeface Typeface { get; set; } = Typeface.Default;
        public TextPaint Paint { get; } = new TextPaint();
        public ColorStateList TextColors { get; private set; } = ColorStateList.ValueOf(Color.Black);
        public ColorStateList HintTextColors { get; private set; } = ColorStateList.ValueOf(Color.Gray);
        public int CurrentTextColor => TextColors.DefaultColor;
        public IMovementMethod MovementMethod { get; set; }
        public bool LinksClickable { get; set; } = true;
        public int TotalPaddingLeft => PaddingLeft;
        public int TotalPaddingRight => PaddingRight;

        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTextColor(Color color) => TextColors = ColorStateList.ValueOf(color);
        public void SetTextColor(ColorStateList colors) => TextColors = colors;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create(tf, style);
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public void SetSingleLine() { }
        public void SetSingleLine(bool singleLine) { }
        public void SetMinHeight(int minHeight) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        /// <summary>As on Android, a touch on spannable text also goes to its link movement method.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            bool handled = base.OnTouchEvent(e);
            if (MovementMethod is LinkMovementMethod movement && text is ISpannable spannable)
                handled |= movement.OnTouchEvent(this, spannable, e);
            return handled;
        }

        public interface IOnEditorActionListener : IJavaObject
        {
            bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e);
        }

    }

    public class EditText : TextView
    {
        public EditText(Context context) : this(context, null) { }
        public EditText(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Focusable = true;
            FocusableInTouchMode = Attr(attrs, "focusableInTouchMode") != "false";
            Clickable = true;
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : this(context, null) { }
        public Button(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) => Clickable = Focusable = true;
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class CompoundButton : Button
    {
        bool @checked;

        protected CompoundButton(Context context) : this(context, null) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) => @checked = Attr(attrs, "checked") == "true";
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Setting a different value raises CheckedChange, whether the user or the code sets it.</summary>
        public virtual bool Checked
        {
            get => @checked;
            set
            {
                if (@checked == value)
                    return;
                @checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A tap toggles, then clicks.</summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : this(context, null) { }
        public CheckBox(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : this(context, null) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
