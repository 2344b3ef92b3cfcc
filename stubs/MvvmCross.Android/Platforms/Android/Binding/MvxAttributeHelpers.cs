// Stand-in for MvvmCross (Android platform): reads the Mvx layout attributes (local:MvxItemTemplate,
// local:MvxDropDownItemTemplate) that name a layout resource.
using Android.Util;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding
{
    internal static class MvxAttributeHelpers
    {
        public static int ReadTemplateId(IAttributeSet attrs, string attributeName)
            => attrs?.GetAttributeResourceValue(MvxAndroidBindingContext.ResAutoNamespace, attributeName, 0) ?? 0;
    }
}
