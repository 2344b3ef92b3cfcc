/*
 * Pager adapter that shows one MvvmCross fragment per view model. GetItem finds the view type
 * registered for the view model's type, creates that fragment from its Java class name and assigns
 * the view model to it.
 */
using Android.Content;
using AndroidX.Fragment.App;
using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using System.Collections.Generic;
using System.Linq;

namespace JalvaVan.Droid.Adapters
{
    public class FragmentPagerAdapter : FragmentStatePagerAdapter
    {
        private Context _context { get; set; }

        private IEnumerable<IMvxViewModel> _items { get; }

        /// <summary>
        /// The view model sequence is enumerated again on each call.
        /// </summary>
        public override int Count => _items.Count();

        /// <summary>
        /// BehaviorResumeOnlyCurrentFragment lets only the visible fragment reach the resumed
        /// state.
        /// </summary>
        public FragmentPagerAdapter(Context context, FragmentManager fragmentManager, IEnumerable<IMvxViewModel> viewModels) : base(fragmentManager, BehaviorResumeOnlyCurrentFragment)
        {
            _context = context;
            _items = viewModels;
        }

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            var vm = _items.ElementAt(position);
            var viewFinder = Mvx.IoCProvider.Resolve<IMvxViewsContainer>();
            var view = viewFinder.GetViewType(vm.GetType());
            // The registered view must be an MvxFragment, because the next line casts to it to
            // hand over the view model.
            var fragment = AndroidX.Fragment.App.Fragment.Instantiate(_context, Java.Lang.Class.FromType(view).Name);
            ((MvvmCross.Platforms.Android.Views.Fragments.MvxFragment)fragment).ViewModel = vm;

            return fragment;
        }
    }
}
