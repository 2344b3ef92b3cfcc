/*
 * Base for the app's view models: it ties view lifecycle callbacks to overridable subscribe and
 * unsubscribe hooks, shows alerts through an IActionSheetDialog resolved from the IoC container,
 * and wraps navigation calls with logging. On each appearance OnShowView optionally checks the
 * network and then calls SubscribeEvents; each disappearance calls UnSubscribeEvents, and
 * destruction calls UnSubscribeEventsDestroy before the base teardown. The generic subclasses add
 * a Prepare parameter hook and the completion source needed by view models that return a result.
 */
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Views;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using MvvmCrossLib.Service;
using MvvmCrossLib.Net.Network;
using Microsoft.Extensions.Logging;
using System.Security.Policy;
using MvvmCross.IoC;

namespace MvvmCrossLib.ViewModel
{
    public class BaseViewModel : MvxNavigationViewModel
    {
        protected readonly IMvxNavigationService _navigationService;
        public IMvxNavigationService Navigation { get { return _navigationService; } }

        /// <summary>
        /// False unless a subclass sets it; when true, every appearance checks connectivity and
        /// alerts if offline.
        /// </summary>
        protected bool IsCheckNetworkConnection;
        public BaseViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            _navigationService = navigationService;
        }

        private bool _isLoading;
        public virtual bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);

            }
        }

        public async override Task Initialize()
        {
            await base.Initialize();

        }

        public void ShowAlert( string message)
        {
            ShowAlert(string.Empty, message);
        }

        /// <summary>
        /// Builds a one-button alert with an "OK" cancel button and hands it to a dialog instance
        /// resolved fresh for each call.
        /// </summary>
        public void ShowAlert(string title,  string mesage)
        {
            var alert = new AlertOptionItem
            {
                Title = title,
                Message = mesage,
                CancelButtonTitle = "OK"

            };
            var actSheetDialog = Mvx.IoCProvider?.Resolve<IActionSheetDialog>();
            actSheetDialog.Item = alert;
            actSheetDialog.Show();
        }
        public void ShowAlert(string title, string mesage, AlertOptionItem.ClickAction cancelAction)
        {
            var alert = new AlertOptionItem
            {
                Title = title,
                Message = mesage,
                CancelButtonTitle = "OK"

            };
            // A null action is skipped, so the alert still shows with no callback.
            if (cancelAction != null)
            {
                alert.OnCancelClick += cancelAction;
            }
            var actSheetDialog = Mvx.IoCProvider?.Resolve<IActionSheetDialog>();
            actSheetDialog.Item = alert;
            actSheetDialog.Show();
        }
        public void ShowAlert(AlertOptionItem alertItem)
        {
            var actSheetDialog = Mvx.IoCProvider?.Resolve<IActionSheetDialog>();
            actSheetDialog.Item = alertItem;
            actSheetDialog.Show();
        }

        public virtual void ShowMenu()
        {

        }
        public override void ViewAppearing()
        {
            base.ViewAppearing();
            // Runs on every appearance, not only the first, so SubscribeEvents may be called many
            // times over a view model's life.
            OnShowView();
        }

        public virtual void OnShowView()
        {
            if (IsCheckNetworkConnection)
            {
                CheckInternetConnection();
            }

            // Subscribing here and unsubscribing in OnDisapperingView keeps handlers attached only
            // while the view is visible; overrides must keep the two balanced to avoid duplicate
            // handlers.
            SubscribeEvents();
        }

        protected void CheckInternetConnection()
        {
            var network = Mvx.IoCProvider.Resolve<INetwork>();
            if (!network.IsConnected)
            {
                ShowAlertWrongConect();
            }
        }
        private void ShowAlertWrongConect()
        {
            // Unlike ShowAlert, this alert uses the accept button for "OK".
            var alert = new AlertOptionItem
            {
                Title = "",
                Message = "Internet connection is not available. Please check your connect",              
                AcceptButtonTitle = "OK"
            };
           
            var actSheetDialog = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
            actSheetDialog.Item = alert;
            actSheetDialog.Show();
        }
          

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            OnDisapperingView();
        }
        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Destroy-time hooks run before the base class tears down, separate from the
            // per-disappearance UnSubscribeEvents.
            UnSubscribeEventsDestroy();
            base.ViewDestroy(viewFinishing);
        }

        public virtual void OnDisapperingView()
        {

            UnSubscribeEvents();
        }

        protected virtual void SubscribeEvents()
        {
        }

        protected virtual void UnSubscribeEvents()
        {

        }

        protected virtual void UnSubscribeEventsDestroy()
        {

        }



        #region ShowViewModel

        /// <summary>
        /// Returns the navigation task, so the caller can await the result the target view model
        /// closes with.
        /// </summary>
        public Task<TResult> ShowViewModel<T, TParameter, TResult>(TParameter param)
                                         where T : IMvxViewModel<TParameter, TResult>
                                         where TResult : class
        {
            Logs.LogNavigation("Open " + typeof(T).Name + " with params for result", param);
            return _navigationService.Navigate<T, TParameter, TResult>(param);
        }

        /// <summary>
        /// Declared async void, so the caller cannot await navigation; the call returns once
        /// Navigate first yields.
        /// </summary>
        public async void ShowViewModel<T, TParam>(TParam param) where T : IMvxViewModel<TParam> where TParam : class
        {
            Logs.LogNavigation("Open " + typeof(T).Name + " with params", param);
            await _navigationService.Navigate<T, TParam>(param);
        }


        public async void ShowViewModel<T>() where T : MvxViewModel
        {
            Logs.LogNavigation("Open " + typeof(T).Name);
            await _navigationService.Navigate<T>();
        }

        #endregion
        #region Close


        public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> model, TResult result) where TResult : class
        {
            Logs.LogNavigation("Close " + model.GetType().Name + " with result", result);
            return _navigationService.Close(model, result);
        }

        public async void Close<T>(T model) where T : IMvxViewModel
        {
            Logs.LogNavigation("Close " + model.GetType().Name);
            await _navigationService.Close(model);
        }

        /// <summary>
        /// Close(this) binds to the generic one-argument overload Close&lt;T&gt;, not back to this
        /// method, so it does not recurse; the name is logged here and again there.
        /// </summary>
        public virtual void Close()
        {
            Logs.LogNavigation("Close " + GetType().Name);
            Close(this);
        }
        #endregion
 
    }

    public abstract class BaseViewModel<TParameter> : BaseViewModel, IMvxViewModel<TParameter>
       where TParameter : class
    {
        public BaseViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

        }
        /// <summary>
        /// Called by the navigation service with the parameter passed to Navigate, before
        /// Initialize; the default does nothing.
        /// </summary>
        public virtual void Prepare(TParameter parameter)
        {

        }
    }

    public abstract class BaseViewModel<TParameter, TReturn> : BaseViewModel<TParameter>
            , IMvxViewModel<TParameter, TReturn>
            where TParameter : class
        where TReturn : class
    {
        public BaseViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

        }

        /// <summary>
        /// Required by IMvxViewModel&lt;TParameter, TReturn&gt;; the navigation service uses it to
        /// return the close result to the awaiting caller.
        /// </summary>
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }

    }
}
