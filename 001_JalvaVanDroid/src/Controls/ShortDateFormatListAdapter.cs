/*
 * Binds short date format options. The MvvmCross base bind runs first, and then the row's
 * descriptionMenu TextView shows the item's ToString text. This happens only if the text is
 * non-empty and the item view is present.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace JalvaVan.Droid.Controls
{
    public class ShortDateFormatListAdapter : MvxRecyclerAdapter
    {
        private readonly FragmentActivity _activity;

        public ShortDateFormatListAdapter(IMvxAndroidBindingContext bindingContext, FragmentActivity activity) : base(bindingContext)
        {
            this._activity = activity;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The base binding runs before the manual text, so the manual text takes precedence.
            base.OnBindViewHolder(holder, position);

            View shortDateFormatItemView = holder.ItemView;

            // If this text is empty, the label keeps whatever the base binding set.
            var shortDateFormatItemName = GetItem(position).ToString();

            if (!string.IsNullOrEmpty(shortDateFormatItemName) && shortDateFormatItemView != null)
            {
                var shortDateFormatName = shortDateFormatItemView.FindViewById<TextView>(Resource.Id.descriptionMenu);
                shortDateFormatName.Text = shortDateFormatItemName;
            }
        }
    }
}
