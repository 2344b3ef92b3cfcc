// Stand-in for Android's android.app.Dialog, AlertDialog (+Builder) and DatePickerDialog (Mono.Android):
// shown dialogs are listed on the device; an alert's texts and buttons are real views the device presses.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        bool created;

        public Dialog(Context context) : this(context, 0) { }

        /// <summary>
        /// The theme resource ID is ignored here; on Android it sets the dialog's theme.
        /// </summary>
        public Dialog(Context context, int themeResId)
        {
            Context = context;
            Window = new Window(context);
        }

        public Context Context { get; }
        public Window Window { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public string Title { get; private set; }

        public event EventHandler CancelEvent;
        public event EventHandler DismissEvent;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        public void Create()
        {
            if (created)
                return;
            created = true;
            OnCreate(null);
        }

        public virtual void Show()
        {
            Create();
            if (IsShowing)
                return;
            IsShowing = true;
            Device.dialogs.Remove(this);
            Device.dialogs.Add(this);
            Window.Attach();
            OnStart();
        }

        public virtual void Hide()
        {
            IsShowing = false;
            Device.dialogs.Remove(this);
        }

        public virtual void Dismiss()
        {
            if (!Window.DecorView.IsAttachedToWindow)
                return;
            Hide();
            Window.Detach();
            OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public void SetCancelable(bool flag) => Cancelable = flag;
        public virtual void SetTitle(string title) => Title = title;
        public void SetContentView(View view) => Window.SetContentView(view);
        public void SetContentView(int layoutResID) => Window.SetContentView(layoutResID);
        public T FindViewById<T>(int id) where T : View => Window.FindViewById<T>(id);
    }

    public class AlertDialog : Dialog
    {
        readonly Button[] buttons = new Button[3];
        readonly TextView title;
        readonly TextView message;
        readonly FrameLayout custom;

        protected AlertDialog(Context context) : this(context, 0) { }

        protected AlertDialog(Context context, int themeResId) : base(context, themeResId)
        {
            var root = new LinearLayout(context) { Orientation = Orientation.Vertical };
            root.AddView(title = new TextView(context) { Visibility = ViewStates.Gone });
            root.AddView(message = new TextView(context) { Id = Android.Resource.Id.Message, Visibility = ViewStates.Gone });
            root.AddView(custom = new FrameLayout(context));
            var bar = new LinearLayout(context);
            int[] ids = { Android.Resource.Id.Button1, Android.Resource.Id.Button2, Android.Resource.Id.Button3 };
            for (int i = 0; i < 3; i++)
            {
                int which = -1 - i;
                bar.AddView(buttons[i] = new Button(context) { Id = ids[i], Visibility = ViewStates.Gone });
                buttons[i].Click += (s, e) => Press(which);
            }
            root.AddView(bar);
            SetContentView(root);
        }

        readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];
        readonly IDialogInterfaceOnClickListener[] listeners = new IDialogInterfaceOnClickListener[3];

        public override void SetTitle(string title)
        {
            base.SetTitle(title);
            this.title.Text = title;
            this.title.Visibility = title == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetMessage(string text)
        {
            message.Text = text;
            message.Visibility = text == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetView(View view)
        {
            custom.RemoveAllViews();
            if (view != null)
                custom.AddView(view);
        }

        /// <summary>The Positive (-1), Negative (-2) or Neutral (-3) button; hidden when not set.</summary>
        public Button GetButton(int whichButton) => whichButton is <= -1 and >= -3 ? buttons[-1 - whichButton] : null;

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Set(whichButton, text, handler, null);
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(-1, text, handler, null);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => Set(-2, text, handler, null);

        internal void Set(int which, string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)
        {
            var button = GetButton(which);
            button.Text = text;
            button.Visibility = text == null ? ViewStates.Gone : ViewStates.Visible;
            handlers[-1 - which] = handler;
            listeners[-1 - which] = listener;
        }

        internal virtual void Press(int which)
        {
            handlers[-1 - which]?.Invoke(this, new DialogClickEventArgs(which));
            listeners[-1 - which]?.OnClick(this, which);
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            string message;
            View view;
            bool cancelable = true;
            readonly (string Text, EventHandler<DialogClickEventArgs> Handler, IDialogInterfaceOnClickListener Listener)[] buttons = new (string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)[3];

            public Builder(Context context) => Context = context;
            /// <summary>
            /// The theme resource ID is dropped, where Android would apply it to the built dialog.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }

            public Context Context { get; }

            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetView(View view) { this.view = view; return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[0] = (text, handler, null); return this; }
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) { buttons[0] = (text, null, listener); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[1] = (text, handler, null); return this; }
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) { buttons[1] = (text, null, listener); return this; }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(Context);
                dialog.SetMessage(message);
                dialog.SetView(view);
                dialog.SetCancelable(cancelable);
                for (int i = 0; i < 3; i++)
                    if (buttons[i].Text != null)
                        dialog.Set(-1 - i, buttons[i].Text, buttons[i].Handler, buttons[i].Listener);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, month, dayOfMonth);
            SetView(DatePicker);
            // The button texts are fixed English words here, whereas Android's DatePickerDialog
            // takes them from the system's localized OK and Cancel strings.
            Set(-1, "OK", null, null);
            Set(-2, "Cancel", null, null);
        }

        public DatePicker DatePicker { get; }

        internal override void Press(int which)
        {
            if (which == -1)
                listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
            base.Press(which);
        }

        public interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        /// <summary>
        /// The only constructor is private, so this stub cannot be created from outside, unlike
        /// Android's TimePickerDialog, which has public constructors.
        /// </summary>
        TimePickerDialog(Context context) : base(context) { }

        public interface IOnTimeSetListener : IJavaObject
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }
}
