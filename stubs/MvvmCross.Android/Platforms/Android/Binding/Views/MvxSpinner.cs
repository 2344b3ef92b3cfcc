// Stand-in for MvvmCross (Android platform): the bound spinner: ItemsSource and item templates (from
// local:MvxItemTemplate / MvxDropDownItemTemplate) on its MvxAdapter; SelectedItem binds two-way.
using System.Collections;
using Android.Content;
using Android.Util;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxSpinner : Spinner
    {
        public MvxSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Adapter = new MvxAdapter(context, MvxAndroidBindingContext.Current ?? new MvxAndroidBindingContext(context, null))
            {
                ItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs, "MvxItemTemplate"),
                DropDownItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs, "MvxDropDownItemTemplate")
            };
        }

        public new MvxAdapter Adapter
        {
            get => base.Adapter as MvxAdapter;
            set => base.Adapter = value;
        }

        public IEnumerable ItemsSource
        {
            get => Adapter.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        /// <summary>Selects the item's row (for the SelectedItem binding); an item not in the list changes nothing.</summary>
        public void SelectItem(object item)
        {
            var position = Adapter.GetPosition(item);
            if (position >= 0 && position != SelectedItemPosition)
                SetSelection(position);
        }
    }
}
