// Stand-in for Android's android.graphics.drawable (Mono.Android): drawables kept as data (a color,
// a bitmap, or the resource they came from). Nothing is drawn.
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public abstract int Opacity { get; }
        public abstract void Draw(Canvas canvas);
        public abstract void SetAlpha(int alpha);
        public abstract void SetColorFilter(ColorFilter colorFilter);
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => SetColorFilter(new PorterDuffColorFilter(color, mode));

        /// <summary>The drawable/mipmap/color resource it was loaded from, or 0.</summary>
        public int ResourceId { get; internal set; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) => Color = color;
        public Color Color { get; set; }
        public override int Opacity => Color.A == 255 ? -1 : -3;
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) => Color = new Color(Color.R, Color.G, Color.B, alpha);
        public override void SetColorFilter(ColorFilter colorFilter) { }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap) => Bitmap = bitmap;
        public Bitmap Bitmap { get; }
        public override int Opacity => -3;
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) { }
        public override void SetColorFilter(ColorFilter colorFilter) { }
    }
}
