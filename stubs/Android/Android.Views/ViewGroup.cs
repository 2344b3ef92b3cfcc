// Stand-in for Android's android.view.ViewGroup and its LayoutParams (Mono.Android): a view that holds
// child views; attaching to a window reaches the whole subtree.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Set on a window's decor view.</summary>
        internal Window OwnerWindow { get; set; }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1, child.LayoutParameters);
        public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters);
        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        public void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params ?? child.LayoutParameters ?? GenerateDefaultLayoutParams();
            // An index past the end appends here; Android throws IndexOutOfBoundsException for it.
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
            if (IsAttachedToWindow)
                child.DispatchAttached();
        }

        public virtual void RemoveView(View view)
        {
            int i = children.IndexOf(view);
            if (i >= 0)
                RemoveViewAt(i);
        }

        public virtual void RemoveViewAt(int index)
        {
            var child = children[index];
            child.DispatchDetached();
            children.RemoveAt(index);
            child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
                RemoveViewAt(children.Count - 1);
        }

        public override View FindViewById(int id)
        {
            if (id == Id)
                return this;
            foreach (var child in children)
                if (child.FindViewById(id) is View found)
                    return found;
            return null;
        }

        public override bool HasFocus => IsFocused || children.Exists(c => c.HasFocus);

        internal override void Collect(List<View> into)
        {
            into.Add(this);
            foreach (var child in children)
                child.Collect(into);
        }

        internal override void DispatchAttached()
        {
            base.DispatchAttached();
            foreach (var child in children.ToArray())
                child.DispatchAttached();
        }

        internal override void DispatchDetached()
        {
            foreach (var child in children.ToArray())
                child.DispatchDetached();
            base.DispatchDetached();
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        /// <summary>
        /// Android's base ViewGroup returns plain LayoutParams here, not MarginLayoutParams.
        /// </summary>
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new MarginLayoutParams(Context, attrs);

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(Context c, IAttributeSet attrs)
            {
                // A missing layout_width or layout_height gives WrapContent; Android throws. Units
                // are trimmed, not converted, so "16dp" gives 16, not pixels.
                Width = Size(Attr(attrs, "layout_width"));
                Height = Size(Attr(attrs, "layout_height"));
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public int Width { get; set; }
            public int Height { get; set; }

            static int Size(string value) => value switch
            {
                null => WrapContent,
                "match_parent" or "fill_parent" => MatchParent,
                "wrap_content" => WrapContent,
                _ => int.TryParse(value.TrimEnd('d', 'p', 'x', 's', 'i'), out var n) ? n : WrapContent,
            };
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// The layout_margin attributes are not read; margins stay 0 unless set in code.
            /// </summary>
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) => (LeftMargin, TopMargin, RightMargin, BottomMargin) = (left, top, right, bottom);
        }
    }
}
