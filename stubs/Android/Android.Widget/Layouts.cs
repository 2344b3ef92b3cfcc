// Stand-in for Android's android.widget layouts, ImageView/ImageButton, ProgressBar, SeekBar and
// NumberPicker (Mono.Android): state kept as data; nothing is measured or drawn.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : this(context, null) { }
        public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) => Orientation = Attr(attrs, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : this(context, null) { }
        public FrameLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : this(context, null) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : this(context, null) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (Attr(attrs, "src") is string src)
                SetImageResource(Android.StandIn.ResourceTable.Resolve(src));
        }

        /// <summary>The image shown (a resource's, a bitmap's or a uri's drawable), or null.</summary>
        public Drawable Drawable { get; private set; }

        public void SetImageResource(int resId) => Drawable = resId == 0 ? null : Context.GetDrawable(resId);
        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(Context.Resources, bm);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        /// <summary>
        /// The uri's Path is always decoded as a file here. Android's setImageURI also resolves
        /// content and resource uris through the content resolver.
        /// </summary>
        public void SetImageURI(Android.Net.Uri uri) => Drawable = uri == null ? null : new BitmapDrawable(Context.Resources, BitmapFactory.DecodeFile(uri.Path));
        /// <summary>
        /// The color is ignored in this stub, while Android's ImageView.setColorFilter tints the
        /// drawable it shows.
        /// </summary>
        public void SetColorFilter(Color color) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : this(context, null) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) => Clickable = Focusable = true;
    }

    public class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : this(context, null) { }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Indeterminate = Attr(attrs, "indeterminate") != "false" && Attr(attrs, "max") == null;
            Max = int.TryParse(Attr(attrs, "max"), out var max) ? max : 100;
            progress = int.TryParse(Attr(attrs, "progress"), out var p) ? p : 0;
        }

        public bool Indeterminate { get; set; }
        public int Max { get; set; }

        public virtual int Progress { get => progress; set => SetProgress(value, false); }

        internal virtual void SetProgress(int value, bool fromUser) => progress = Math.Max(0, Math.Min(Max, value));
    }

    public class SeekBar : ProgressBar
    {
        IOnSeekBarChangeListener listener;

        public SeekBar(Context context) : this(context, null) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) => Indeterminate = false;

        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;

        internal override void SetProgress(int value, bool fromUser)
        {
            int old = Progress;
            base.SetProgress(value, fromUser);
            if (old != Progress)
                listener?.OnProgressChanged(this, Progress, fromUser);
        }

        public interface IOnSeekBarChangeListener : IJavaObject
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }
    }

    public class NumberPicker : LinearLayout
    {
        int value;

        public NumberPicker(Context context) : this(context, null) { }
        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public string[] DisplayedValues { get; private set; }

        public int Value { get => value; set => this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); }

        public void SetDisplayedValues(string[] displayedValues) => DisplayedValues = displayedValues;
    }
}
