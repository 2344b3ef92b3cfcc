/*
 * Shows language options in a RecyclerView. Each bound row has its descriptionMenu TextView set to
 * the item's ToString value after the base MvvmCross binding. This only happens when that value is
 * not empty.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace JalvaVan.Droid.Controls
{
    public class LanguageSettingsListAdapter : MvxRecyclerAdapter
    {
        private readonly FragmentActivity _activity;

        public LanguageSettingsListAdapter(IMvxAndroidBindingContext bindingContext, FragmentActivity activity) : base(bindingContext)
        {
            this._activity = activity;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Binding through the base first lets the text set below replace any bound label text.
            base.OnBindViewHolder(holder, position);

            View currencyItemView = holder.ItemView;

            var currencyItemName = GetItem(position).ToString();

            // An empty item string or a missing item view skips the label update.
            if (!string.IsNullOrEmpty(currencyItemName) && currencyItemView != null)
            {
                var currencyName = currencyItemView.FindViewById<TextView>(Resource.Id.descriptionMenu);
                currencyName.Text = currencyItemName;
            }
        }
    }
}
