// aapt takes file-based resource names (layout, drawable, mipmap) from the file names, which it
// accepts only in lower case; these keep the names the code uses.
namespace MvvmCrossLib.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int roundBlackBorder = roundblackborder;
        }

        public partial class Layout
        {
            public const int bluetoothListLayout = bluetoothlistlayout;
            public const int signInLayout = signinlayout;
        }
    }
}
