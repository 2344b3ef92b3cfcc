/*
 * Binds currency entries through MvvmCross, then writes each item's ToString text into the row's
 * descriptionMenu TextView. Empty text leaves the bound content as it is.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace JalvaVan.Droid.Controls
{
    public class CurrencySettingsListAdapter : MvxRecyclerAdapter
    {
        private readonly FragmentActivity _activity;

        public CurrencySettingsListAdapter(IMvxAndroidBindingContext bindingContext, FragmentActivity activity) : base(bindingContext)
        {
            this._activity = activity;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The base bind runs first, and the text set below then overrides what the binding put
            // into the label.
            base.OnBindViewHolder(holder, position);

            View currencyItemView = holder.ItemView;

            // The item's text is written only when it is non-empty and the row view exists.
            var currencyItemName = GetItem(position).ToString();

            if (!string.IsNullOrEmpty(currencyItemName) && currencyItemView != null)
            {
                var currencyName = currencyItemView.FindViewById<TextView>(Resource.Id.descriptionMenu);
                currencyName.Text = currencyItemName;
            }
        }
    }
}
