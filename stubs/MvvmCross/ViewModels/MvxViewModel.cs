// Stand-in for MvvmCross (core): the view-model bases.
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    /// <summary>
    /// Start, SaveState and ReloadState are absent, and InitializeTask is a plain Task rather than
    /// MvvmCross's MvxNotifyTask.
    /// </summary>
    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void ViewCreated() { }
        public virtual void ViewAppearing() { }
        public virtual void ViewAppeared() { }
        public virtual void ViewDisappearing() { }
        public virtual void ViewDisappeared() { }
        public virtual void ViewDestroy(bool viewFinishing = true) { }

        /// <summary>Hands the request's parameter values to InitFromBundle.</summary>
        public void Init(IMvxBundle parameters)
        {
            InitFromBundle(parameters);
        }

        protected virtual void InitFromBundle(IMvxBundle parameters) { }

        public virtual void Prepare() { }

        public virtual Task Initialize() => Task.CompletedTask;

        public Task InitializeTask { get; set; }
    }

    public abstract class MvxNavigationViewModel : MvxViewModel
    {
        protected MvxNavigationViewModel(ILoggerFactory logFactory, IMvxNavigationService navigationService)
        {
            LoggerFactory = logFactory;
            NavigationService = navigationService;
        }

        protected virtual ILoggerFactory LoggerFactory { get; }

        protected virtual IMvxNavigationService NavigationService { get; }
    }
}
