// Stand-in for Android's android.view.Window (Mono.Android): an activity's or dialog's decor view
// (holding the content view) and the focused view. Flags and sizes are kept as data.
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        readonly FrameLayout decor;
        readonly FrameLayout content;

        internal Window(Context context)
        {
            Context = context;
            decor = new FrameLayout(context) { OwnerWindow = this };
            content = new FrameLayout(context) { Id = Android.Resource.Id.Content };
            decor.AddView(content, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public Context Context { get; }
        public View DecorView => decor;
        public View CurrentFocus => Focused;
        public WindowManagerFlags Flags { get; private set; }
        internal ViewGroup ContentParent => content;
        internal IBinder Token { get; } = new Binder();
        internal View Focused { get; private set; }

        internal void SetFocus(View view) => Focused = view;

        public void SetContentView(View view)
        {
            content.RemoveAllViews();
            content.AddView(view, view.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public void SetContentView(int layoutResID)
        {
            content.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResID, content, true);
        }

        public T FindViewById<T>(int id) where T : View => decor.FindViewById<T>(id);

        internal void Attach() => decor.DispatchAttached();
        internal void Detach() => decor.DispatchDetached();

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        /// <summary>
        /// Both sizes are ignored in this stub, while Android's Window.setLayout sets the window's
        /// width and height layout attributes.
        /// </summary>
        public void SetLayout(int width, int height) { }
    }

    [System.Flags]
    public enum WindowManagerFlags { KeepScreenOn = 0x80, Fullscreen = 0x400, Secure = 0x2000 }

    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }

    [System.Flags]
    public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 0x10, AdjustPan = 0x20 }
}
