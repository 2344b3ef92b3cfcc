// Stand-in for MvvmCross (core): navigation between view models, with parameters and results.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Navigation
{
    /// <summary>
    /// The MvvmCross interface also has navigation by url, CanNavigate, ChangePresentation and the
    /// navigation events; this stub has none of them.
    /// </summary>
    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel;

        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>;

        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter, TResult>;

        Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);

        Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);

        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Builds the view model through the container, calls Prepare (with the parameter) and starts
    /// Initialize, then asks the view dispatcher to show it; closing goes through the dispatcher too.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        protected IMvxViewDispatcher ViewDispatcher => Mvx.IoCProvider.Resolve<IMvxViewDispatcher>();

        /// <summary>
        /// No WillNavigate or DidNavigate event is raised here, unlike MvvmCross, which raises both
        /// around each navigation.
        /// </summary>
        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel
        {
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel));
            viewModel.Prepare();
            return Show(viewModel, presentationBundle);
        }

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>
        {
            var viewModel = (TViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel));
            viewModel.Prepare();
            viewModel.Prepare(param);
            return Show(viewModel, presentationBundle);
        }

        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            var viewModel = (TViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel));
            var closed = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            viewModel.CloseCompletionSource = closed;
            // A cancelled token here only cancels the awaited result and leaves the view shown,
            // whereas MvvmCross closes the view model when its token is cancelled.
            cancellationToken.Register(() => closed.TrySetCanceled());
            viewModel.Prepare();
            viewModel.Prepare(param);
            await Show(viewModel, presentationBundle);
            return (TResult)await closed.Task;
        }

        public Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
        {
            viewModel.Prepare();
            return Show(viewModel, presentationBundle);
        }

        private Task<bool> Show(IMvxViewModel viewModel, IMvxBundle presentationBundle)
        {
            viewModel.InitializeTask = MvxViewModelLoader.RunInitialize(viewModel);
            var request = new MvxViewModelInstanceRequest(viewModel) { PresentationValues = presentationBundle?.Data };
            return ViewDispatcher.ShowViewModel(request);
        }

        /// <summary>
        /// No WillClose or DidClose event is raised here, unlike MvvmCross.
        /// </summary>
        public async Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            var closed = await ViewDispatcher.ChangePresentation(new MvxClosePresentationHint(viewModel));
            CompleteResult(viewModel, null);
            return closed;
        }

        public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default)
        {
            var closed = await ViewDispatcher.ChangePresentation(new MvxClosePresentationHint(viewModel));
            CompleteResult(viewModel, result);
            return closed;
        }

        /// <summary>Lets the caller awaiting a result go on, with the result or with none.</summary>
        private static void CompleteResult(IMvxViewModel viewModel, object result)
        {
            var resultInterface = viewModel.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxViewModelResult<>));
            var source = resultInterface?.GetProperty(nameof(IMvxViewModelResult<object>.CloseCompletionSource))
                ?.GetValue(viewModel) as TaskCompletionSource<object>;
            source?.TrySetResult(result);
        }
    }
}
