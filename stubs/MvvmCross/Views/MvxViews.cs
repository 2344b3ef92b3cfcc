// Stand-in for MvvmCross (core): views, the presenter seam the platform fills, the view dispatcher
// and the registry that maps view models to their views.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    public interface IMvxView
    {
        object DataContext { get; set; }
        IMvxViewModel ViewModel { get; set; }
    }

    public class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; }
    }

    /// <summary>Shows and closes views; the platform (or a test) supplies the implementation.</summary>
    public interface IMvxViewPresenter
    {
        /// <summary>
        /// MvvmCross's presenter also has AddPresentationHintHandler, which this stub lacks.
        /// </summary>
        Task<bool> Show(MvxViewModelRequest request);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
        Task<bool> Close(IMvxViewModel viewModel);
    }

    public interface IMvxViewDispatcher : IMvxMainThreadAsyncDispatcher
    {
        Task<bool> ShowViewModel(MvxViewModelRequest request);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }

    /// <summary>Runs the presenter's work on the main thread through the given dispatcher (inline when none).</summary>
    public class MvxViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxMainThreadAsyncDispatcher _mainThread;

        public MvxViewDispatcher(IMvxViewPresenter presenter, IMvxMainThreadAsyncDispatcher mainThread = null)
        {
            Presenter = presenter;
            _mainThread = mainThread;
        }

        public IMvxViewPresenter Presenter { get; }

        public bool IsOnMainThread => _mainThread?.IsOnMainThread ?? true;

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            // On the inline path the action's exceptions escape whatever maskExceptions says,
            // whereas MvvmCross's dispatcher catches and logs them when it is true.
            if (_mainThread == null || _mainThread.IsOnMainThread)
            {
                action();
                return Task.CompletedTask;
            }
            return _mainThread.ExecuteOnMainThreadAsync(action, maskExceptions);
        }

        public Task<bool> ShowViewModel(MvxViewModelRequest request) => OnMainThread(() => Presenter.Show(request));

        public Task<bool> ChangePresentation(MvxPresentationHint hint) => OnMainThread(() => Presenter.ChangePresentation(hint));

        private async Task<bool> OnMainThread(Func<Task<bool>> work)
        {
            Task<bool> inner = null;
            await ExecuteOnMainThreadAsync(() => inner = work(), false);
            return await inner;
        }
    }

    public interface IMvxViewsContainer
    {
        void Add(Type viewModelType, Type viewType);
        Type GetViewType(Type viewModelType);
    }

    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> _bindings = new Dictionary<Type, Type>();

        public void Add(Type viewModelType, Type viewType)
        {
            lock (_bindings)
                _bindings[viewModelType] = viewType;
        }

        public Type GetViewType(Type viewModelType)
        {
            lock (_bindings)
            {
                for (var type = viewModelType; type != null; type = type.BaseType)
                    if (_bindings.TryGetValue(type, out var view))
                        return view;
            }
            throw new KeyNotFoundException("No view is known for " + viewModelType?.FullName);
        }
    }
}
