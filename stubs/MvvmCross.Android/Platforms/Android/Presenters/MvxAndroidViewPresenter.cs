// Stand-in for MvvmCross (Android platform): the presenter that shows a view model as its activity
// (started by an Intent carrying the request) or as its fragment in the container its attribute names,
// inside the host activity (started first when it is not the current one), and closes them again.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        private readonly List<(Type Host, MvxViewModelRequest Request)> _pending = new List<(Type, MvxViewModelRequest)>();

        /// <summary>
        /// The view assemblies are ignored in this stub, unlike MvvmCross, whose presenter keeps
        /// them as its Android view assemblies.
        /// </summary>
        public MvxAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
        {
        }

        public Task<bool> Show(MvxViewModelRequest request)
        {
            var viewType = Mvx.IoCProvider.Resolve<IMvxViewsContainer>().GetViewType(request.ViewModelType);
            var attribute = viewType.GetCustomAttribute<MvxFragmentPresentationAttribute>(true);
            if (attribute != null && typeof(Fragment).IsAssignableFrom(viewType))
                ShowFragment(viewType, attribute, request);
            else
                ShowActivity(request);
            return Task.FromResult(true);
        }

        private static void ShowActivity(MvxViewModelRequest request)
        {
            var intent = Mvx.IoCProvider.Resolve<IMvxAndroidViewModelRequestTranslator>().GetIntentFor(request);
            var context = (Context)MvxActivity.Current ?? Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            context.StartActivity(intent);
        }

        private void ShowFragment(Type viewType, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            var host = MvxActivity.Current;
            var hostType = attribute.ActivityHostViewModelType;
            if (hostType != null && !hostType.IsInstanceOfType(host?.ViewModel))
            {
                _pending.Add((hostType, request));
                ShowActivity(new MvxViewModelRequest(hostType));
                return;
            }
            var fragment = (Fragment)Activator.CreateInstance(viewType);
            ((IMvxView)fragment).ViewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
            var tag = viewType.FullName;
            var fragmentManager = host.SupportFragmentManager;
            if (attribute.PopBackStackImmediateFlag == MvxPopBackStack.Inclusive)
                fragmentManager.PopBackStackImmediate(tag, FragmentManager.PopBackStackInclusive);
            var transaction = fragmentManager.BeginTransaction().Replace(attribute.FragmentContentId, fragment, tag);
            if (attribute.AddToBackStack)
                transaction.AddToBackStack(tag);
            transaction.Commit();
        }

        /// <summary>Shows the fragments that waited for this host activity.</summary>
        internal void OnActivityCreated(MvxActivity activity)
        {
            foreach (var pending in _pending.Where(p => p.Host.IsInstanceOfType(activity.ViewModel)).ToList())
            {
                _pending.Remove(pending);
                Show(pending.Request);
            }
        }

        public Task<bool> ChangePresentation(MvxPresentationHint hint)
            => hint is MvxClosePresentationHint close ? Close(close.ViewModelToClose) : Task.FromResult(false);

        public Task<bool> Close(IMvxViewModel viewModel)
        {
            var activity = MvxActivity.Current;
            if (activity == null)
                return Task.FromResult(false);
            var fragmentManager = activity.SupportFragmentManager;
            var fragment = fragmentManager.Fragments.FirstOrDefault(f => f is IMvxView view && view.ViewModel == viewModel);
            if (fragment != null)
            {
                if (!fragmentManager.PopBackStackImmediate(fragment.Tag, FragmentManager.PopBackStackInclusive))
                    fragmentManager.BeginTransaction().Remove(fragment).CommitNow();
                return Task.FromResult(true);
            }
            if (activity.ViewModel != viewModel)
                return Task.FromResult(false);
            activity.Finish();
            return Task.FromResult(true);
        }
    }
}
