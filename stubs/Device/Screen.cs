// Part of the Android host stand-in (the phone's display): what the device shows, as text. It walks the
// top activity's views, the open drawer and the dialogs, one line a view (with the colors an app's own
// background drawable paints), and keeps what can be tapped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Android.Gms.Maps;
using Android.StandIn;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Navigation;

namespace Phone
{
    /// <summary>One look at the screen: its text and the things on it that a command can reach.</summary>
    public sealed class Screen
    {
        /// <summary>A shown view (or navigation menu item) with the name, kind and text it is found by.</summary>
        public sealed class Entry
        {
            public string Name;
            public string Kind;
            public string Text;
            public string Image;
            public View View;
            public IMenuItem Item;
            public NavigationView Menu;
            public Android.Gms.Maps.Model.Marker Marker;
            public int Layer;
        }

        readonly StringBuilder text = new StringBuilder();
        readonly List<Entry> entries = new List<Entry>();
        readonly Dictionary<View, Fragment> fragments = new Dictionary<View, Fragment>();
        int layer;

        /// <summary>When each fragment was first on screen: a screen shown later covers the earlier ones.</summary>
        static readonly ConditionalWeakTable<Fragment, object> shownAt = new ConditionalWeakTable<Fragment, object>();
        static long shows;

        Screen()
        {
        }

        /// <summary>The screen as text.</summary>
        public string Text => text.ToString().TrimEnd();

        public IReadOnlyList<Entry> Entries => entries;

        public override string ToString() => Text;

        /// <summary>Looks at the device's screen now (on the UI thread).</summary>
        public static Screen Take() => Device.RunOnUiThread(() =>
        {
            var screen = new Screen();
            screen.Draw();
            return screen;
        });

        /// <summary>The screen as text.</summary>
        public static string Render() => Take().Text;

        void Draw()
        {
            var top = Device.TopActivity;
            if (top == null)
                text.AppendLine("(no app on screen)");
            else
            {
                if (top is AndroidX.Fragment.App.FragmentActivity host)
                    Collect(host.SupportFragmentManager);
                text.AppendLine(top.GetType().Name);
                Children(top.FindViewById(Android.Resource.Id.Content), 1);
            }
            foreach (var dialog in Device.Dialogs)
            {
                layer++;
                text.AppendLine("dialog " + Kind(dialog.GetType()) + (dialog.Title == null || dialog is AlertDialog ? "" : " " + Quote(dialog.Title)));
                Children(dialog.Window.DecorView.FindViewById(Android.Resource.Id.Content), 1);
            }
        }

        void Collect(AndroidX.Fragment.App.FragmentManager manager)
        {
            foreach (var f in manager.Fragments)
            {
                if (f.View != null)
                    fragments[f.View] = f;
                shownAt.GetValue(f, _ => ++shows);
                Collect(f.ChildFragmentManager);
            }
        }

        void Children(View view, int depth)
        {
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Node(group.GetChildAt(i), depth);
        }

        void Node(View view, int depth)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            if (fragments.TryGetValue(view, out var fragment))
            {
                text.Append(' ', depth * 2).Append('(').Append(Kind(fragment.GetType())).AppendLine(")");
                depth++;
            }
            switch (view)
            {
                case AutoCompleteTextView box:
                    Line(view, depth, State(box));
                    if (box.DropDownList is ListView suggestions)
                        Rows(suggestions, depth + 1, "v ");
                    break;
                case TextView label:
                    if (Name(view) != null || label.Text.Length > 0 || !string.IsNullOrEmpty(label.Hint) || view.HasOnClickListeners)
                        Line(view, depth, State(label));
                    break;
                case Spinner spinner:
                    var selected = spinner.ChildCount > 0 ? Texts(spinner.GetChildAt(0)) : "";
                    Line(view, depth, $"\"{selected}\" ({spinner.SelectedItemPosition + 1} of {spinner.Count})");
                    break;
                case AdapterView rows:
                    Line(view, depth, $"({rows.ChildCount} rows)");
                    Rows(rows, depth + 1, "");
                    break;
                case RecyclerView recycler:
                    Line(view, depth, $"({recycler.ChildCount} rows)");
                    Rows(recycler, depth + 1, "");
                    break;
                case NavigationView navigation:
                    Line(view, depth, "");
                    Children(view, depth + 1);
                    for (int i = 0; i < navigation.Menu.Size(); i++)
                        if (navigation.Menu.GetItem(i) is IMenuItem item && item.IsVisible)
                            Add(new Entry { Name = ResourceTable.GetName(item.ItemId), Kind = "MenuItem", Text = item.Title, Item = item, Menu = navigation },
                                depth + 1, Quote(item.Title) + (item.IsChecked ? " [x]" : ""));
                    break;
                case DrawerLayout drawers:
                    for (int i = 0; i < drawers.ChildCount; i++)
                        if (!IsDrawer(drawers.GetChildAt(i)))
                            Node(drawers.GetChildAt(i), depth);
                    for (int i = 0; i < drawers.ChildCount; i++)
                        if (IsDrawer(drawers.GetChildAt(i)) && drawers.IsDrawerOpen(drawers.GetChildAt(i)))
                        {
                            layer++;
                            text.Append(' ', depth * 2).AppendLine("(drawer open)");
                            Node(drawers.GetChildAt(i), depth + 1);
                        }
                    break;
                case Toolbar toolbar:
                    Line(view, depth, Quote(toolbar.Title));
                    for (int i = 0; i < toolbar.ChildCount; i++)
                    {
                        var child = toolbar.GetChildAt(i);
                        if (i == 0 && child.Visibility == ViewStates.Visible)
                            Add(new Entry { Name = "navigation", Kind = Kind(child.GetType()), View = child }, depth + 1, "");
                        else if (i > 1)
                            Node(child, depth + 1);
                    }
                    break;
                case ViewPager pager:
                    Line(view, depth, $"(page {pager.CurrentItem + 1} of {pager.Adapter?.Count ?? 0})");
                    Children(view, depth + 1);
                    break;
                case WebView web:
                    Line(view, depth, web.Url ?? "");
                    break;
                case MapView map:
                    var camera = map.Map.CameraPosition;
                    Line(view, depth, $"({map.Map.Markers.Count} markers" + (camera?.Target == null ? ")" : $", camera at {Position(camera.Target)} zoom {camera.Zoom:0.#})"));
                    foreach (var marker in map.Map.Markers)
                        Add(new Entry { Kind = "Marker", Text = marker.Title, View = map, Marker = marker }, depth + 1,
                            $"{Quote(marker.Title)} at {Position(marker.Position)}" + (marker.Icon?.Bitmap?.Source is string icon ? $" ({icon})" : "") + (marker.IsInfoWindowShown ? " [info]" : ""));
                    foreach (var circle in map.Map.Circles)
                        text.Append(' ', depth * 2 + 2).AppendLine(FormattableString.Invariant($"Circle {circle.Radius:0} m around {Position(circle.Center)}"));
                    break;
                case DatePicker date:
                    Line(view, depth, $"{date.Year:0000}-{date.Month + 1:00}-{date.DayOfMonth:00}");
                    break;
                case NumberPicker number:
                    Line(view, depth, number.DisplayedValues != null && number.Value - number.MinValue < number.DisplayedValues.Length
                        ? Quote(number.DisplayedValues[number.Value - number.MinValue]) : number.Value.ToString());
                    break;
                case FrameLayout frame when frame.GetType().Assembly == typeof(View).Assembly:
                    // The layout with the screen (fragment) shown last covers the others, else a later
                    // layout with content the earlier ones; a single view on top (a progress spinner)
                    // covers nothing.
                    var top = Enumerable.Range(0, frame.ChildCount).Select(frame.GetChildAt)
                        .Where(child => child is ViewGroup && HasContent(child)).Select((child, i) => (child, i))
                        .OrderBy(c => Latest(c.child)).ThenBy(c => c.i).LastOrDefault().child;
                    for (int i = 0; i < frame.ChildCount; i++)
                    {
                        var child = frame.GetChildAt(i);
                        if (child == top || !(child is ViewGroup) && HasContent(child))
                            Node(child, depth);
                    }
                    break;
                case ViewGroup group when group.GetType().Assembly == typeof(View).Assembly && !group.HasOnClickListeners:
                    Children(view, depth);
                    break;
                case ViewGroup group:
                    Line(view, depth, "");
                    Children(view, depth + 1);
                    break;
                case ImageView image when image.Drawable?.ResourceId is int id && id != 0:
                    Add(new Entry { Name = Name(view), Kind = Kind(view.GetType()), Image = ResourceTable.GetName(id), View = view }, depth, $"({ResourceTable.GetName(id)})");
                    break;
                case ProgressBar progress:
                    Line(view, depth, progress.Indeterminate ? "" : $"{progress.Progress}/{progress.Max}");
                    break;
                default:
                    if (Name(view) != null || view.HasOnClickListeners)
                        Line(view, depth, "");
                    break;
            }
        }

        /// <summary>When the screen shown last within <paramref name="view"/> was first on screen; 0 when it shows none.</summary>
        long Latest(View view)
        {
            long latest = fragments.TryGetValue(view, out var f) && shownAt.TryGetValue(f, out var at) ? (long)at : 0;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    latest = Math.Max(latest, Latest(group.GetChildAt(i)));
            return latest;
        }

        void Rows(ViewGroup list, int depth, string mark)
        {
            for (int i = 0; i < list.ChildCount; i++)
                if (list.GetChildAt(i) is View row && row.Visibility == ViewStates.Visible)
                    text.Append(' ', depth * 2).Append(mark).Append(i + 1).Append(". ").AppendLine(Texts(row));
        }

        void Line(View view, int depth, string state) =>
            Add(new Entry { Name = Name(view), Kind = Kind(view.GetType()), Text = (view as TextView)?.Text, View = view }, depth, state);

        void Add(Entry entry, int depth, string state)
        {
            entry.Layer = layer;
            entries.Add(entry);
            text.Append(' ', depth * 2);
            if (entry.Name != null)
                text.Append('[').Append(entry.Name).Append("] ");
            text.Append(entry.Kind);
            if (state.Length > 0)
                text.Append(' ').Append(state);
            if (entry.View != null && !entry.View.Enabled)
                text.Append(" (disabled)");
            text.Append(Painted(entry.View)).AppendLine();
        }

        /// <summary>What a background drawable of the app's own paints (a theme's style), with the view's text color
        /// after it, e.g. " {fill #ff2e7d32, text #ffffffff}"; empty for other views.</summary>
        static string Painted(View view)
        {
            if (!(view?.Background is Android.Graphics.Drawables.Drawable drawable) || drawable.GetType().Assembly == typeof(View).Assembly)
                return "";
            var canvas = new Android.Graphics.Canvas();
            drawable.Draw(canvas);
            var painted = canvas.Painted.Distinct().ToList();
            if (view is TextView label)
                painted.Add("text " + new Android.Graphics.Color(label.CurrentTextColor));
            return " {" + string.Join(", ", painted) + "}";
        }

        static string State(TextView view)
        {
            var parts = new List<string>();
            if (view.Text.Length > 0 || string.IsNullOrEmpty(view.Hint))
                parts.Add(Quote(view.Text));
            if (!string.IsNullOrEmpty(view.Hint))
                parts.Add("hint " + Quote(view.Hint));
            if (view is CompoundButton check)
                parts.Add(check.Checked ? "[x]" : "[ ]");
            return string.Join(" ", parts);
        }

        /// <summary>The texts shown in a row, joined.</summary>
        static string Texts(View row)
        {
            var texts = new List<string>();
            void Walk(View v)
            {
                if (v.Visibility != ViewStates.Visible)
                    return;
                if (v is TextView t && t.Text.Length > 0)
                    texts.Add(Flat(t.Text) + (v is CompoundButton c ? (c.Checked ? " [x]" : " [ ]") : ""));
                else if (v is CompoundButton unlabelled)
                    texts.Add(unlabelled.Checked ? "[x]" : "[ ]");
                if (v is ViewGroup g)
                    for (int i = 0; i < g.ChildCount; i++)
                        Walk(g.GetChildAt(i));
            }
            Walk(row);
            return texts.Count == 0 ? "(" + Kind(row.GetType()) + ")" : string.Join(" | ", texts);
        }

        /// <summary>Whether a view shows anything: a visible leaf, or a group with such a view inside.</summary>
        static bool HasContent(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                return false;
            if (view is ViewGroup group && group.GetType().Assembly == typeof(View).Assembly && !(view is AdapterView || view is RecyclerView || view is WebView || view is MapView || view is DatePicker || view is NumberPicker || view is Toolbar))
            {
                for (int i = 0; i < group.ChildCount; i++)
                    if (HasContent(group.GetChildAt(i)))
                        return true;
                return false;
            }
            return true;
        }

        /// <summary>This screen's views inside <paramref name="outer"/>.</summary>
        Screen Within(View outer)
        {
            var inside = new Screen();
            inside.entries.AddRange(entries.Where(e => e.View != null && e.View != outer && Inside(e.View, outer)));
            return inside;
        }

        static bool Inside(View view, View outer)
        {
            for (var parent = view.Parent as View; parent != null; parent = parent.Parent as View)
                if (parent == outer)
                    return true;
            return false;
        }

        static bool IsDrawer(View view) => view.LayoutParameters is DrawerLayout.LayoutParams lp && lp.Gravity != 0;

        static string Name(View view) => view.Id > 0 || view.Id < -1 ? ResourceTable.GetName(view.Id) : null;

        static string Kind(Type type) => type.Name.Split('`')[0];

        static string Quote(string s) => "\"" + Flat(s) + "\"";

        static string Position(Android.Gms.Maps.Model.LatLng point) => FormattableString.Invariant($"({point.Latitude:0.####}, {point.Longitude:0.####})");

        static string Flat(string s) => (s ?? "").Replace("\r", "").Replace("\n", "\\n");

        /// <summary>The view or menu item a command names: its id name, else its shown text or image, else its kind; the top
        /// dialog takes every tap while it is open, an open drawer before the screen under it. "outer/inner" names a view
        /// inside another one (e.g. "childrens/countUp" when several views share an id).</summary>
        public Entry Find(string target)
        {
            int slash = target.IndexOf('/');
            if (slash > 0 && Find(target.Substring(0, slash)) is Entry outer && outer.View != null)
                return Within(outer.View).Find(target.Substring(slash + 1));
            var layers = entries.Select(e => e.Layer).Distinct().OrderByDescending(l => l).ToList();
            if (Device.Dialogs.Count > 0)
                layers = layers.Take(1).ToList();
            foreach (var match in new Func<Entry, bool>[]
            {
                e => e.Name == target,
                e => e.Text == target,
                e => string.Equals(e.Text?.Trim(), target, StringComparison.OrdinalIgnoreCase),
                e => e.Image == target,
                e => e.Kind == target,
            })
                foreach (var l in layers)
                    if (entries.FirstOrDefault(e => e.Layer == l && match(e)) is Entry found)
                        return found;
            return null;
        }
    }
}
