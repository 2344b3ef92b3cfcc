// Stand-in for MvvmCross (DroidX): the bound recycler view. Its ItemsSource, item template (from
// local:MvxItemTemplate), ItemClick and ItemLongClick live on its MvxRecyclerAdapter; an adapter the app
// sets in its place takes them over.
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.DroidX.RecyclerView
{
    public class MvxRecyclerView : AndroidX.RecyclerView.Widget.RecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetAdapter(new MvxRecyclerAdapter(MvxAndroidBindingContext.Current ?? new MvxAndroidBindingContext(context, null))
            {
                ItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs, "MvxItemTemplate")
            });
        }

        public new MvxRecyclerAdapter Adapter
        {
            get => GetAdapter() as MvxRecyclerAdapter;
            set
            {
                // The stub copies the old adapter's template, commands and items only where the
                // new one lacks them, unlike MvvmCross, which overwrites them from the old
                // adapter.
                var old = Adapter;
                if (old != null && value != null)
                {
                    if (value.ItemTemplateId == 0)
                        value.ItemTemplateId = old.ItemTemplateId;
                    value.ItemClick ??= old.ItemClick;
                    value.ItemLongClick ??= old.ItemLongClick;
                    value.ItemsSource ??= old.ItemsSource;
                    old.ItemsSource = null;
                }
                SetAdapter(value);
            }
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        public int ItemTemplateId
        {
            get => Adapter?.ItemTemplateId ?? 0;
            set => Adapter.ItemTemplateId = value;
        }

        public ICommand ItemClick
        {
            get => Adapter?.ItemClick;
            set => Adapter.ItemClick = value;
        }

        public ICommand ItemLongClick
        {
            get => Adapter?.ItemLongClick;
            set => Adapter.ItemLongClick = value;
        }
    }
}
