/*
 * Lists full date format choices. The base binding runs first, and then the descriptionMenu
 * TextView gets the item's ToString text. Empty text or a missing item view leaves the row
 * untouched.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace JalvaVan.Droid.Controls
{
    public class FullDateFormatListAdapter : MvxRecyclerAdapter
    {
        private readonly FragmentActivity _activity;

        public FullDateFormatListAdapter(IMvxAndroidBindingContext bindingContext, FragmentActivity activity) : base(bindingContext)
        {
            this._activity = activity;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The base binding runs first so the explicit text assignment below wins.
            base.OnBindViewHolder(holder, position);

            View fullDateFormatItemView = holder.ItemView;

            // The label is written only when this text is non-empty and the row view exists.
            var fullDateFormatItemName = GetItem(position).ToString();

            if (!string.IsNullOrEmpty(fullDateFormatItemName) && fullDateFormatItemView != null)
            {
                var fullDateFormatName = fullDateFormatItemView.FindViewById<TextView>(Resource.Id.descriptionMenu);
                fullDateFormatName.Text = fullDateFormatItemName;
            }
        }
    }
}
