// Stand-in for Android's small android.view types (Mono.Android): ContextThemeWrapper, MotionEvent,
// KeyEvent, menus (IMenu/IMenuItem, kept as data), gravity, the window manager and display.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() : base(DeviceContext.Instance) { }
        /// <summary>
        /// themeResId is ignored; no theme is applied.
        /// </summary>
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; private set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }
        /// <summary>
        /// Gives the raw screen X; Android's GetX is relative to the view.
        /// </summary>
        public float GetX() => RawX;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
            => new MotionEvent { Action = action, RawX = x, RawY = y };
    }

    public sealed class KeyEvent : Java.Lang.Object
    {
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Top = 48,
        Bottom = 80,
        Center = 17,
        Start = 0x800003,
        End = 0x800005,
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        IMenuItem Add(int groupId, int itemId, int order, string title);
        bool PerformIdentifierAction(int id, int flags);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        string Title { get; }
        bool IsChecked { get; }
        bool IsCheckable { get; }
        bool IsVisible { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetChecked(bool @checked);
    }

    /// <summary>A menu read from a menu XML; PerformIdentifierAction is a tap on an item.</summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly List<Item> items = new List<Item>();

        public Func<IMenuItem, bool> Selected { get; set; }

        public void Load(System.Xml.Linq.XElement xml)
        {
            static string A(System.Xml.Linq.XElement e, string name) => e?.Attribute(System.Xml.Linq.XName.Get(name, View.AndroidNs))?.Value;
            foreach (var e in xml.Descendants().Where(e => e.Name.LocalName == "item"))
                items.Add(new Item
                {
                    ItemId = Android.StandIn.ResourceTable.Resolve(A(e, "id")),
                    Title = Android.StandIn.ResourceTable.ResolveText(A(e, "title")),
                    IsCheckable = A(e, "checkable") == "true" || A(e.Parent, "checkableBehavior") is "single" or "all",
                    IsChecked = A(e, "checked") == "true",
                    IsVisible = A(e, "visible") != "false",
                });
        }

        public IMenuItem FindItem(int id) => items.Find(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => items[index];
        public int Size() => items.Count;

        /// <summary>
        /// groupId and order are ignored; items keep insertion order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new Item { ItemId = itemId, Title = title };
            items.Add(item);
            return item;
        }

        public bool PerformIdentifierAction(int id, int flags) => FindItem(id) is IMenuItem item && Selected?.Invoke(item) == true;

        sealed class Item : Java.Lang.Object, IMenuItem
        {
            public int ItemId { get; set; }
            public string Title { get; set; }
            public bool IsChecked { get; set; }
            public bool IsCheckable { get; set; }
            public bool IsVisible { get; set; } = true;
            public IMenuItem SetTitle(string title) { Title = title; return this; }
            public IMenuItem SetCheckable(bool checkable) { IsCheckable = checkable; return this; }
            public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
            public override string ToString() => Title;
        }
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public static readonly WindowManager Instance = new WindowManager();
        public Display DefaultDisplay { get; } = new Display();
    }

    public sealed class Display : Java.Lang.Object
    {
        /// <summary>A new DisplayMetrics already holds this display's values.</summary>
        public void GetMetrics(DisplayMetrics outMetrics) { }
        /// <summary>
        /// A fixed size; Android reports the device's real screen.
        /// </summary>
        public int Width => 1080;
        public int Height => 1920;
    }
}
