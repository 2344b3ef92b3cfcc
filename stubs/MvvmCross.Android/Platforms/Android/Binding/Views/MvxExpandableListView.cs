// Stand-in for MvvmCross (Android platform): the expandable list view that layouts name; the app sets
// its adapter.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxExpandableListView : ExpandableListView
    {
        public MvxExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
