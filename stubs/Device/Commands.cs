// Part of the Android host stand-in (the phone's touch screen and keys): runs the typed commands on the
// app's UI thread as a user's touches would, waits until the app is idle and shows the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.OS;
using Android.StandIn;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Phone
{
    public sealed class Commands
    {
        public const string Help = "commands: screen, tap <id|text>, type <id> <text>, item <list id> <n> [text], drag <id> <from> <to>, back, notifications, open-notification <n> [action], browser, wait <seconds>, quit";

        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        static readonly Handler ui = new Handler(Looper.MainLooper);
        readonly TextWriter output;
        readonly bool echo;
        int crashes;

        /// <summary>Commands printing to <paramref name="output"/>; <paramref name="echo"/> repeats each command line
        /// before what follows it (a terminal has shown it already).</summary>
        public Commands(TextWriter output, bool echo = true) => (this.output, this.echo) = (output, echo);

        sealed class CommandException : Exception
        {
            public CommandException(string message) : base(message) { }
        }

        /// <summary>Runs one command line and prints what follows it; false when it ends the session.</summary>
        public bool Run(string line)
        {
            line = line.Trim();
            if (line.Length == 0)
                return true;
            if (echo)
                output.WriteLine("> " + line);
            var words = line.Split(' ', 2);
            var arg = words.Length > 1 ? words[1].Trim() : "";
            var args = arg.Split(' ', 2);
            try
            {
                switch (words[0])
                {
                    case "quit":
                        return false;
                    case "screen":
                        break;
                    case "tap":
                        Post(Tap(arg));
                        break;
                    case "type":
                        Post(Type(args[0], args.Length > 1 ? args[1] : ""));
                        break;
                    case "item":
                        var row = (args.Length > 1 ? args[1] : "").Split(' ', 2);
                        Post(Item(args[0], Number(row[0]), row.Length > 1 ? row[1].Trim() : ""));
                        break;
                    case "drag":
                        var at = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        if (at.Length != 3)
                            throw new CommandException("drag takes <id> <from> <to>");
                        Post(Drag(at[0], Fraction(at[1]), Fraction(at[2])));
                        break;
                    case "back":
                        Post(Device.Back);
                        break;
                    case "notifications":
                        output.WriteLine(List(Notifications().Select(n => $"{n.Value} (id {n.Key})" + string.Concat(n.Value.Actions.Select(a => $" [{a.Title}]")))));
                        return true;
                    case "open-notification":
                        var posted = Notifications();
                        int index = Number(args[0]);
                        if (index > posted.Count)
                            throw new CommandException($"there are {posted.Count} notifications");
                        if (args.Length > 1)
                        {
                            // An action's button sends its own intent; the notification stays until the app cancels it.
                            var action = posted[index - 1].Value.Actions.FirstOrDefault(a => string.Equals(a.Title, args[1].Trim(), StringComparison.OrdinalIgnoreCase))
                                ?? throw new CommandException($"notification {index} has no action '{args[1].Trim()}'");
                            Post(action.ActionIntent.Send);
                        }
                        else
                            Post(() => Device.OpenNotification(posted[index - 1].Key));
                        break;
                    case "browser":
                        output.WriteLine(List(Device.OpenedUrls));
                        return true;
                    case "wait":
                        if (!double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
                            throw new CommandException("wait takes seconds");
                        Device.AdvanceTime(TimeSpan.FromSeconds(seconds));
                        break;
                    default:
                        throw new CommandException($"unknown command '{words[0]}'; {Help}");
                }
            }
            catch (CommandException ex)
            {
                output.WriteLine("error: " + ex.Message);
                return true;
            }
            Show();
            return true;
        }

        /// <summary>Waits until the app is idle, tells of crashes since the last look, and prints the screen.</summary>
        public void Show()
        {
            var screen = Settle();
            var all = Device.Crashes;
            foreach (var ex in all.Skip(crashes < all.Count ? crashes : all.Count))
                output.WriteLine("! the app crashed: " + Top(ex));
            crashes = all.Count;
            output.WriteLine(screen ?? "(the app is still busy)\n" + Screen.Render());
        }

        /// <summary>The screen once the app is idle and it stays the same over the app's short real-time delays
        /// (the drawer's and the suggestions' half a second), or only comes back to a screen it showed since (a
        /// repeating animation, such as a wait screen's "Searching..." dots, as a user sees it running); null when
        /// the app stays busy.</summary>
        public static string Settle()
        {
            var seen = new HashSet<string>();
            for (int i = 0; i < 20 && Device.WaitForIdle(Timeout); i++)
            {
                var now = Screen.Render();
                if (!seen.Add(now))
                    return now;
                Thread.Sleep(600);
            }
            return null;
        }

        /// <summary>What went wrong, and where (the full trace is in device.log).</summary>
        static string Top(Exception ex)
        {
            while (ex.InnerException != null && (ex is AggregateException || ex is TargetInvocationException))
                ex = ex.InnerException;
            var at = ex.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            return $"{ex.GetType().Name}: {ex.Message}" + (at == null ? "" : " " + at);
        }

        /// <summary>Touches run as the phone's own events do: queued on the UI thread, where a failure is a crash.</summary>
        static void Post(Action action) => ui.Post(action);

        static Screen.Entry Find(string target) =>
            Screen.Take().Find(target) ?? throw new CommandException($"nothing named or showing '{target}' on the screen");

        static Action Tap(string target) => Device.RunOnUiThread<Action>(() =>
        {
            var entry = Find(target);
            if (entry.Item != null)
                return () => entry.Menu.Menu.PerformIdentifierAction(entry.Item.ItemId, 0);
            if (entry.Marker != null)
                return () => ((Android.Gms.Maps.MapView)entry.View).Map.TapMarker(entry.Marker);
            if (!entry.View.Enabled)
                throw new CommandException($"'{target}' is disabled");
            return Touch(entry.View);
        });

        /// <summary>A finger down and up on the view.</summary>
        static Action Touch(View view) => () =>
        {
            if (view.FocusableInTouchMode)
                view.RequestFocus();
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, 0));
            // A view that the press took off the screen (a dismissed dialog's) gets no more touches.
            if (view.IsAttachedToWindow)
                view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0, 0, 0));
        };

        /// <summary>A finger down at <paramref name="from"/> of the view's width, moved to <paramref name="to"/> and up there.</summary>
        static Action Drag(string target, float from, float to) => Device.RunOnUiThread<Action>(() =>
        {
            var view = Find(target).View;
            if (view == null || view.Width <= 0)
                throw new CommandException($"'{target}' has no width to drag along");
            if (!view.Enabled)
                throw new CommandException($"'{target}' is disabled");
            return () =>
            {
                view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, from * view.Width, 0, 0));
                view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, to * view.Width, 0, 0));
                view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, to * view.Width, 0, 0));
            };
        });

        /// <summary>The view itself when it is a <typeparamref name="T"/>, else the first shown one inside it (an app's
        /// control wrapping its text box or list).</summary>
        static View Inner<T>(View view) where T : View
        {
            if (view is T || !(view is ViewGroup group))
                return view;
            for (int i = 0; i < group.ChildCount; i++)
                if (group.GetChildAt(i) is View child && child.Visibility == ViewStates.Visible && Inner<T>(child) is T found)
                    return found;
            return view;
        }

        static Action Type(string target, string text) => Device.RunOnUiThread<Action>(() =>
        {
            switch (Inner<EditText>(Find(target).View))
            {
                case DatePicker picker:
                    if (!DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                        throw new CommandException("a date is typed as yyyy-MM-dd");
                    return () => picker.UpdateDate(date.Year, date.Month - 1, date.Day);
                case NumberPicker number:
                    if (!int.TryParse(text, out var value))
                        throw new CommandException("a number picker takes a number");
                    return () => number.Value = value;
                case EditText box when box.Enabled:
                    return () =>
                    {
                        box.RequestFocus();
                        box.Text = text;
                    };
                default:
                    throw new CommandException($"'{target}' takes no typing");
            }
        });

        /// <summary>Taps row n of a list (or, given <paramref name="inner"/>, the view in that row showing that text or
        /// named so, such as a row's own button), picks entry n of a spinner or suggestion n of a text box.</summary>
        static Action Item(string target, int n, string inner) => Device.RunOnUiThread<Action>(() =>
        {
            int i = n - 1;
            var view = Find(target).View;
            if (inner.Length > 0)
                return (view is AdapterView || view is RecyclerView) && ((ViewGroup)view).GetChildAt(i) is View line
                    ? Touch(InRow(line, inner) ?? throw new CommandException($"row {n} of '{target}' shows no '{inner}'"))
                    : throw new CommandException($"'{target}' has no row {n}");
            switch (view is AdapterView || view is RecyclerView ? view : Inner<AutoCompleteTextView>(view))
            {
                case AutoCompleteTextView box when box.DropDownList is ListView list && list.GetChildAt(i) is View row:
                    return () => TapRow(row, () => list.PerformItemClick(row, i, list.Adapter?.GetItemId(i) ?? i));
                case Spinner spinner when i < spinner.Count:
                    return () => spinner.SetSelection(i);
                case AdapterView list when list.GetChildAt(i) is View row:
                    return () => TapRow(row, () => list.PerformItemClick(row, i, list is AbsListView l && l.Adapter != null ? l.Adapter.GetItemId(i) : i));
                case RecyclerView list when list.GetChildAt(i) is View row:
                    return () => row.PerformClick();
                case AutoCompleteTextView:
                case AdapterView:
                case RecyclerView:
                    throw new CommandException($"'{target}' has no row {n}");
                default:
                    throw new CommandException($"'{target}' is not a list");
            }
        });

        /// <summary>A finger on a list row: a view inside the row that takes clicks gets the tap, else the list's item click.</summary>
        static void TapRow(View row, Action itemClick)
        {
            if (ClickableIn(row) is View clickable)
                clickable.PerformClick();
            else
                itemClick();
        }

        static View InRow(View view, string text)
        {
            if (view.Visibility != ViewStates.Visible)
                return null;
            if (view is TextView label && string.Equals(label.Text.Trim(), text, StringComparison.OrdinalIgnoreCase)
                || view.Id != 0 && ResourceTable.GetName(view.Id) == text)
                return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (InRow(group.GetChildAt(i), text) is View found)
                        return found;
            return null;
        }

        static View ClickableIn(View view)
        {
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (ClickableIn(group.GetChildAt(i)) is View inner)
                        return inner;
            return view.HasOnClickListeners ? view : null;
        }

        static List<KeyValuePair<int, Android.App.Notification>> Notifications() =>
            Device.RunOnUiThread(() => Device.Notifications.OrderBy(p => p.Key).ToList());

        static string List(IEnumerable<string> lines)
        {
            var numbered = lines.Select((s, i) => $"{i + 1}. {s}").ToList();
            return numbered.Count == 0 ? "(none)" : string.Join(Environment.NewLine, numbered);
        }

        static float Fraction(string text) =>
            float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) && f >= 0 && f <= 1 ? f : throw new CommandException($"'{text}' is not a fraction from 0 to 1");

        static int Number(string text) =>
            int.TryParse(text, out var n) && n > 0 ? n : throw new CommandException($"'{text}' is not a number from 1");
    }
}
