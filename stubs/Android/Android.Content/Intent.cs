// Stand-in for Android's android.content.Intent and ActivityFlags (Mono.Android): what to start
// (a class, or an action with data) and its extras.
using System;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        ReorderToFront = 0x20000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
        NoHistory = 0x40000000,
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action) => Action = action;

        /// <summary>
        /// The context argument is ignored, so Component always takes its package from the
        /// application context when it is read.
        /// </summary>
        public Intent(Context packageContext, Type type) => ComponentType = type;

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            ComponentType = o.ComponentType;
            Flags = o.Flags;
            if (o.Extras != null)
                Extras = new Bundle(o.Extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public ActivityFlags Flags { get; set; }
        public Bundle Extras { get; private set; }

        /// <summary>The class the intent names (an activity, service or receiver), or null.</summary>
        public Type ComponentType { get; private set; }
        public ComponentName Component => ComponentType == null ? null : new ComponentName(Android.App.Application.Context.PackageName, ComponentType.FullName);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        Bundle Put() => Extras ??= new Bundle();
        public Intent PutExtra(string name, string value) { Put().PutString(name, value); return this; }

        public string GetStringExtra(string name) => Extras?.GetString(name);
        public Java.Lang.Object GetParcelableExtra(string name) => Extras?.GetParcelable(name);

        /// <summary>Same action, data and class (extras do not count), as Android compares intents.</summary>
        public bool FilterEquals(Intent other) => other != null && other.Action == Action && other.ComponentType == ComponentType && other.DataString == DataString;

        public override string ToString() => $"Intent {{ act={Action} dat={DataString} cmp={ComponentType?.FullName} flg={Flags} {Extras} }}";
    }
}
