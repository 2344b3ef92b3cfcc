// Stand-in for MvvmCross (DroidX): the swipe-to-refresh layout, whose pull runs the bound RefreshCommand.
using System.Windows.Input;
using Android.Content;
using Android.Util;
using AndroidX.SwipeRefreshLayout.Widget;

namespace MvvmCross.DroidX
{
    public class MvxSwipeRefreshLayout : SwipeRefreshLayout
    {
        public MvxSwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Refresh += (sender, e) =>
            {
                if (RefreshCommand?.CanExecute(null) == true)
                    RefreshCommand.Execute(null);
            };
        }

        public ICommand RefreshCommand { get; set; }
    }
}
