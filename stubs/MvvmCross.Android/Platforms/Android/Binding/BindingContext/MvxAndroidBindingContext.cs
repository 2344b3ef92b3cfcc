// Stand-in for MvvmCross (Android platform): the binding context of an Android view, which inflates
// layouts and binds what each tag's local:MvxBind says against its data context.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public interface IMvxLayoutInflaterHolder
    {
        LayoutInflater LayoutInflater { get; }
    }

    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        public const string ResAutoNamespace = "http://schemas.android.com/apk/res-auto";

        /// <summary>The context whose layout is being inflated (for the bound lists made during inflation).</summary>
        [ThreadStatic]
        internal static IMvxAndroidBindingContext Current;

        private readonly Context _context;

        public MvxAndroidBindingContext(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null)
            : base(source)
        {
            _context = context;
            LayoutInflaterHolder = layoutInflaterHolder;
        }

        public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }

        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = LayoutInflaterHolder?.LayoutInflater ?? LayoutInflater.From(_context);
            inflater = inflater.CloneInContext(_context ?? inflater.Context);
            inflater.Factory2 = new BindingFactory(this, inflater);
            var previous = Current;
            Current = this;
            try
            {
                return inflater.Inflate(resourceId, viewGroup, attachToRoot);
            }
            finally
            {
                Current = previous;
            }
        }

        /// <summary>Creates each view the usual way, then binds it by its MvxBind attribute.</summary>
        private class BindingFactory : Java.Lang.Object, LayoutInflater.IFactory2
        {
            private readonly MvxAndroidBindingContext _bindingContext;
            private readonly LayoutInflater _inflater;

            public BindingFactory(MvxAndroidBindingContext bindingContext, LayoutInflater inflater)
            {
                _bindingContext = bindingContext;
                _inflater = inflater;
            }

            public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
            {
                var view = _inflater.CreateViewFromTag(parent, name, context, attrs);
                // This stub reads only the MvxBind attribute, while MvvmCross also binds MvxLang.
                var bindingText = view == null ? null : attrs.GetAttributeValue(ResAutoNamespace, "MvxBind");
                if (string.IsNullOrWhiteSpace(bindingText))
                    return view;
                foreach (var description in MvxBindingDescription.Parse(bindingText))
                {
                    try
                    {
                        _bindingContext.RegisterBinding(view, new MvxFullBinding(view, description));
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("MvxBind", "Binding '" + bindingText + "' failed on " + view.GetType().Name + ": " + ex.Message);
                    }
                }
                return view;
            }
        }
    }

    public static class MvxAndroidBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot = false)
            => ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, attachToRoot);
    }
}
