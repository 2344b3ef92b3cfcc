/*
 * Shared base for the app's view models. It tracks the language the view model was built with, and
 * when a view is shown again after the language has changed, it raises PropertyChanged for every
 * public string property so bound text reloads. It also formats dates and times with the formats
 * stored in settings and the culture for the current language.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using JalvaVan.Helpers;
using JalvaVan.ViewModels.Settings;

namespace JalvaVan.ViewModels
{
    public class BaseViewModel<T> : MvvmCrossLib.ViewModel.BaseViewModel<T>, IBaseViewModel where T : class
    {
        /// <summary>
        /// Language code the bound texts were last raised for. OnShowView compares it with the
        /// current setting.
        /// </summary>
        protected string LocalizateModel { get; set; }
        public string TextBack { get { return Resources.Language.AppResource.Back; } }
        public string NavigationTextContinue { get { return Resources.Language.AppResource.NavigationBarContinue; } }
        public bool IsNavigationBarHidden { get; set; } = false;
        public bool IsFirstViewModel { get; set; } = false;

        public string Title { get; set; }

        /// <summary>
        /// Always false.
        /// </summary>
        public bool IsDeveloperMode { get { return false; } }

        public virtual bool NeedLeftBarButton { get; set; } = true;

        public BaseViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            LocalizateModel = Helpers.Settings.Language;
        }

        /// <summary>
        /// Shows the AlertOptionItem carried by the event through the IActionSheetDialog service.
        /// </summary>
        private void OnAlertEvent(object sender, EventArgs<object> evt)
        {
            var item = evt.Value as AlertOptionItem;
            var dialog = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
            dialog.Item = item;
            dialog.Show();
        }

        public string GetShortDateFormat(DateTime time)
        {
            return time.ToString(Helpers.Settings.ShortDateFormate, GetCurrentCultureInfo());
        }

        public string GetVeryShortDateFormat(DateTime time)
        {
            return time.ToString(Helpers.Settings.VeryShortDateFormate, GetCurrentCultureInfo());
        }

        /// <summary>
        /// If no time format is stored, the culture's short time pattern is saved to settings on
        /// the first call and used from then on.
        /// </summary>
        public string GetTimeFormat(DateTime time)
        {
            var cultureInfo = GetCurrentCultureInfo();

            if (string.IsNullOrEmpty(Helpers.Settings.TimeFormate))
            {
                Helpers.Settings.TimeFormate = cultureInfo.DateTimeFormat.ShortTimePattern;
            }

            return time.ToString(Helpers.Settings.TimeFormate, GetCurrentCultureInfo());
        }

        public override void OnShowView()
        {
            base.OnShowView();
            // Refreshes the texts only when the language has changed since the view model was
            // built or last refreshed.
            if (LocalizateModel != Helpers.Settings.Language)
            {
                LocalizateModel = Helpers.Settings.Language;
                UpdateLocalazed();
            }
        }

        protected virtual void UpdateLocalazed()
        {
            // Uses reflection to find every public property of the runtime type whose type is
            // string. Subclass labels, such as the AppResource getters, are refreshed without
            // being listed by hand.
            var locProperties = GetType().GetProperties().Where(p => p.PropertyType == typeof(string));
            foreach (var locProperty in locProperties)
            {
                RaisePropertyChanged(locProperty.Name);
            }
        }

        public System.Globalization.CultureInfo GetCurrentCultureInfo()
        {
            return Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(Helpers.Settings.Language);
        }

        /// <summary>
        /// Removes event handlers each time the view disappears.
        /// </summary>
        public override void OnDisapperingView()
        {
            UnSubscribeEvents();
        }
    }

    /// <summary>
    /// Non-generic version for view models that take no navigation parameter.
    /// </summary>
    public class BaseViewModel : BaseViewModel<object>
    {
        public BaseViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }
    }
}
