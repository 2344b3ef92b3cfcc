// Stand-in for Android's android.view.View (Mono.Android): a plain object in a view tree with id,
// visibility, enabled, focus, tag and its click/long-click/touch/focus events. Nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }

    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

    public interface IViewParent : IJavaObject
    {
    }

    public partial class View : Java.Lang.Object
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        internal const string AppNs = "http://schemas.android.com/apk/res-auto";

        IOnClickListener clickListener;
        ViewStates visibility;
        bool enabled = true;

        public View(Context context) : this(context, null) { }
        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        /// <summary>
        /// defStyleAttr and defStyleRes are ignored and only the attributes read below are applied,
        /// so no style defaults arrive; on Android a style can supply values such as clickable.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
        {
            Context = context;
            if (attrs == null)
                return;
            if (Attr(attrs, "id") is string id)
                Id = Android.StandIn.ResourceTable.Resolve(id);
            visibility = Attr(attrs, "visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
            enabled = Attr(attrs, "enabled") != "false";
            Clickable = Attr(attrs, "clickable") == "true";
            if (Attr(attrs, "focusable") is string f)
                Focusable = f == "true";
            if (Attr(attrs, "focusableInTouchMode") is string ft)
                FocusableInTouchMode = ft == "true";
            if (Attr(attrs, "tag") is string tag)
                Tag = Android.StandIn.ResourceTable.ResolveText(tag);
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>An android: attribute's raw value, or null.</summary>
        internal static string Attr(IAttributeSet attrs, string name, string ns = AndroidNs) => attrs?.GetAttributeValue(ns, name);

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public IViewParent Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public Drawable Foreground { get; set; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool ClipToOutline { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.Gravity;
        public bool IsTextAlignmentResolved => true;
        public bool IsAttachedToWindow { get; private set; }

        public virtual ViewStates Visibility { get => visibility; set => visibility = value; }

        public virtual bool Enabled { get => enabled; set => enabled = value; }

        /// <summary>Shown: visible itself and in every parent.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent is View p && p.IsShown);

        /// <summary>Nothing is laid out: a match_parent view spans the display, as on the phone; any other has no width.</summary>
        public int Width => LayoutParameters?.Width == ViewGroup.LayoutParams.MatchParent ? WindowManager.Instance.DefaultDisplay.Width : 0;
        public int Height => 0;
        public int Right => 0;
        public int MeasuredWidth => 0;
        public int MeasuredHeight => 0;
        public int PaddingLeft => 0;
        public int PaddingRight => 0;
        public int PaddingBottom => 0;
        /// <summary>
        /// Always writes 0, 0; Android gives the view's laid-out position in its window.
        /// </summary>
        public void GetLocationInWindow(int[] location) => location[0] = location[1] = 0;

        public IBinder WindowToken => IsAttachedToWindow ? Window.Token : null;
        public View RootView => Parent is View p ? p.RootView : this;
        internal Window Window => RootView is ViewGroup root ? root.OwnerWindow : null;

        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Context.GetDrawable(resid);

        public virtual View FindViewById(int id) => id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;

        public bool HasOnClickListeners => clickListener != null || Click != null;

        public void SetOnClickListener(IOnClickListener l)
        {
            clickListener = l;
            Clickable = true;
        }

        /// <summary>Raises the click listener and Click handlers (what a tap does); true when one ran.</summary>
        public virtual bool PerformClick()
        {
            bool handled = HasOnClickListeners;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            var args = new LongClickEventArgs(LongClick != null);
            LongClick?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>A touch reaches the Touch handlers first, and OnTouchEvent when none handled it.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(Touch != null, e);
            Touch?.Invoke(this, args);
            return args.Handled || OnTouchEvent(e);
        }

        /// <summary>
        /// An Up clicks an enabled view even when it is not Clickable and had no Down first;
        /// Android clicks only a clickable view whose press began with a Down.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up && Enabled)
                return PerformClick();
            return Clickable;
        }

        public bool IsFocused => Window?.Focused == this;
        public virtual bool HasFocus => IsFocused;

        public bool RequestFocus() => RequestFocus(FocusSearchDirection.Down, null);
        public bool RequestFocus(FocusSearchDirection direction) => RequestFocus(direction, null);

        /// <summary>
        /// Focus is taken only by the view itself, as if always in touch mode; Android's ViewGroup
        /// also passes focus to a focusable child when the group cannot take it.
        /// </summary>
        public virtual bool RequestFocus(FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            var window = Window;
            if (window == null || !FocusableInTouchMode || !IsShown)
                return false;
            window.SetFocus(this);
            return true;
        }

        public virtual void ClearFocus()
        {
            if (IsFocused)
                Window.SetFocus(null);
        }

        /// <summary>The next view that can take focus after this one in the window's tree.</summary>
        public virtual View FocusSearch(FocusSearchDirection direction)
        {
            // Every direction follows tree order here; Android picks Left, Right, Up and Down by
            // on-screen position.
            var all = new List<View>();
            (Window?.DecorView ?? RootView).Collect(all);
            int start = all.IndexOf(this);
            bool back = direction == FocusSearchDirection.Up || direction == FocusSearchDirection.Backward || direction == FocusSearchDirection.Left;
            for (int i = start + (back ? -1 : 1); i >= 0 && i < all.Count; i += back ? -1 : 1)
                if (all[i].FocusableInTouchMode && all[i].IsShown)
                    return all[i];
            // As Android's FocusFinder, Forward and Backward go round to the first (last) focusable view.
            if (direction == FocusSearchDirection.Forward || direction == FocusSearchDirection.Backward)
                for (int i = back ? all.Count - 1 : 0; i != start && i >= 0 && i < all.Count; i += back ? -1 : 1)
                    if (all[i].FocusableInTouchMode && all[i].IsShown)
                        return all[i];
            return null;
        }

        internal virtual void Collect(List<View> into) => into.Add(this);

        internal virtual void DispatchAttached()
        {
            if (IsAttachedToWindow)
                return;
            IsAttachedToWindow = true;
            OnAttachedToWindow();
        }

        internal virtual void DispatchDetached()
        {
            if (!IsAttachedToWindow)
                return;
            if (IsFocused)
                Window.SetFocus(null);
            OnDetachedFromWindow();
            IsAttachedToWindow = false;
        }

        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        protected virtual void OnDraw(Canvas canvas) { }
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) => Handled = handled;
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class ViewDetachedFromWindowEventArgs : EventArgs
        {
            public ViewDetachedFromWindowEventArgs(View detachedView) => DetachedView = detachedView;
            public View DetachedView { get; }
        }
    }
}
