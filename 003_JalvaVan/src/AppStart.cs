/*
 * Opens the app by navigating straight to the view model given as the type argument. It does not
 * read any start hint.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace JalvaVan
{
    public class AppStart<TViewModel> : MvxAppStart<TViewModel> where TViewModel : IMvxViewModel
    {
        public AppStart(IMvxApplication application, IMvxNavigationService navigationService)
            : base(application, navigationService)
        { }

        protected override async Task NavigateToFirstViewModel(object hint = null)
        {
            // The hint parameter is ignored, so every start opens the same view model.
            await NavigationService.Navigate<TViewModel>();
        }
    }
}
