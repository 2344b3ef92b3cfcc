// Stand-in for Android's android.content.res (Mono.Android): the app's resources through the device's
// ResourceTable (strings and colors from values/*.xml, drawables), display metrics, configuration, themes.
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        internal readonly Theme AppTheme = new Theme();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id) => ResourceTable.GetString(id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));

        public Color GetColor(int id) => Color.ParseColor(ResourceTable.GetString(id) ?? throw new NotFoundException("Color resource ID #0x" + id.ToString("x")));
        public Color GetColor(int id, Theme theme) => GetColor(id);
        public ColorStateList GetColorStateList(int id) => ColorStateList.ValueOf(GetColor(id));
        public ColorStateList GetColorStateList(int id, Theme theme) => GetColorStateList(id);

        /// <summary>A color resource as a ColorDrawable; a drawable/mipmap as a BitmapDrawable of its file.</summary>
        public Drawable GetDrawable(int id)
        {
            Drawable drawable = ResourceTable.GetKind(id) == "color" ? new ColorDrawable(GetColor(id)) : new BitmapDrawable(this, BitmapFactory.DecodeResource(this, id));
            drawable.ResourceId = id;
            return drawable;
        }

        public Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        public int GetIdentifier(string name, string defType, string defPackage) => ResourceTable.GetId(defType, name);

        public class Theme : Java.Lang.Object
        {
            /// <summary>
            /// This always returns true and puts the attribute's own ID in ResourceId, where
            /// Android looks the attribute up in the theme and returns false when the theme does
            /// not define it.
            /// </summary>
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                outValue.ResourceId = resid;
                return true;
            }
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
    }

    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(Color color) => DefaultColor = color;
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Color color) => new ColorStateList(color);
    }
}
