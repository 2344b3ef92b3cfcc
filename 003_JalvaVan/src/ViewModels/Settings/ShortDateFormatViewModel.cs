/*
 * Lets the user choose a short date format from DeveloperOptions.SHORT_DATE_FORMAT, where each
 * DateFormatItem pairs a short and a very short pattern. ExampleShortDateFormat holds, at matching
 * indexes, the fixed sample date rendered with each item's short pattern. The bound selection is
 * that sample string. CurrentShortDateFormat maps it back by index and writes both patterns of the
 * item to the settings together. Lists and selection are rebuilt in the constructor and on every
 * OnShowView.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

using JalvaVan.Helpers;
using JalvaVan.Models.DateFormat;
using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels.Settings
{
    public class ShortDateFormatViewModel : BaseViewModel
    {
        public static StateViewModelPresent StatePresentation;

        private List<DateFormatItem> _shortDateFormat = new List<DateFormatItem>();
        private List<string> _exampleShortDateFormat = new List<string>();
        /// <summary>
        /// Starts as the stored short pattern, not a sample, until InitCurrentTimeFormate replaces
        /// it with a rendering.
        /// </summary>
        private string _currentShortDateFormat = Helpers.Settings.ShortDateFormate;
        private IMvxCommand _itemSelectedCommand;

        #region Bindings

        public string PagedViewId => nameof(ShortDateFormatViewModel);

        public string ShortDateFormatTitle => AppResource.ShortDateFormatTitleText;

        public string ShortDateFormatDefault => AppResource.ShortDateFormatDefault;

        public string VeryShortDateFormatDefault => AppResource.VeryShortDateFormatDefault;

        public List<DateFormatItem> ShortDateFormat
        {
            get => _shortDateFormat;
            set
            {
                _shortDateFormat = value;
                RaisePropertyChanged(() => ShortDateFormat);
            }
        }

        public List<string> ExampleShortDateFormat
        {
            get => _exampleShortDateFormat;
            set
            {
                _exampleShortDateFormat = value;
                RaisePropertyChanged(() => ExampleShortDateFormat);
            }
        }

        public string CurrentShortDateFormat
        {
            get => _currentShortDateFormat;
            set
            {
                _currentShortDateFormat = value;
                // Saving happens before the change notification, so the settings hold the new
                // patterns when listeners react.
                SaveFormat(value);
                RaisePropertyChanged(() => CurrentShortDateFormat);
            }
        }

        public string SelectedItem
        {
            get => CurrentShortDateFormat;
            set => CurrentShortDateFormat = value;
        }

        public IMvxCommand ItemSelectedCommand => _itemSelectedCommand ?? (_itemSelectedCommand = new MvxCommand<string>(OnSelectItem));
        private void OnSelectItem(string format)
        {
            CurrentShortDateFormat = format;
        }

        #endregion

        #region Ctor

        public ShortDateFormatViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
            InitCurrentTimeFormate();
        }

        #endregion

        public override void OnShowView()
        {
            base.OnShowView();
            InitCurrentTimeFormate();
        }

        #region Methods

        private void InitCurrentTimeFormate()
        {
            if (InitDateFormate())
            {
                if (Helpers.Settings.ShortDateFormate == AppResource.ShortDateFormatDefault)
                {
                    // A stored value equal to the default resource string means no explicit
                    // choice, so the device's pattern for the selected language is used.
                    GetDeviceShortFormatByCultureInfo(_shortDateFormat);
                }
                else
                {
                    CurrentShortDateFormat = ExampleFromFormat(Helpers.Settings.ShortDateFormate);
                }
            }
        }

        private bool InitDateFormate()
        {
            var allFormat = GetAllShortDateFormat();
            InitExampleShortDateFormat(allFormat);
            return true;
        }

        private void InitExampleShortDateFormat(List<DateFormatItem> shortDateFormat)
        {
            // Clears the old list object before replacing it, so anything still holding that
            // reference sees it empty.
            ShortDateFormat.Clear();
            ShortDateFormat = new List<DateFormatItem>(shortDateFormat);
            var examleFormat = "";
            var examleList = new List<string>();
            foreach (var item in ShortDateFormat)
            {
                // Samples come from the short pattern only; the very short pattern is carried
                // along and saved, but never shown.
                examleFormat = ExampleFromFormat(item.ShortDateFormat);
                examleList.Add(examleFormat);
            }
            ExampleShortDateFormat = new List<string>(examleList);
            RaisePropertyChanged(() => ExampleShortDateFormat);
        }

        private List<DateFormatItem> GetAllShortDateFormat()
        {
            List<DateFormatItem> allFormat = new List<DateFormatItem>();
            foreach (var format in DeveloperOptions.SHORT_DATE_FORMAT)
            {
                allFormat.Add(format);
            }
            return allFormat;
        }

        private void GetDeviceShortFormatByCultureInfo(List<DateFormatItem> shortDateFormat)
        {
            var cultureInfo = Mvx.IoCProvider.Resolve<ICultureInfo>();
            var deviceShortFormat = cultureInfo
                .GetShortDateFormatByCurrentCultureInfo(Helpers.Settings.Language);

            // Substring test, not equality: a device pattern "dd.MM.yy" counts as present because
            // an item "dd.MM.yyyy" contains it.
            if (!shortDateFormat.Any(x => x.ShortDateFormat.Contains(deviceShortFormat)))
            {
                CurrentShortDateFormat = ExampleFromFormat(ShortDateFormatDefault);
            }
            else
            {
                // The selection becomes the device pattern's own sample. It only maps back to an
                // item in SaveFormat if that rendering equals one of the listed samples.
                CurrentShortDateFormat = ExampleFromFormat(deviceShortFormat);
            }
        }

        private string ExampleFromFormat(string item)
        {
            string result = "";
            // Patterns with any of these separators use the special-symbol sample date under the
            // invariant culture, where "/" is written literally. All others use the current
            // culture from the base class.
            if (item.Contains("/") || item.Contains(".") || item.Contains("-"))
            {
                result = DeveloperOptions.EXAMPLE_DATE_FORMAT_SPECIAL_SYMBOL.ToString(item, CultureInfo.InvariantCulture);
            }
            else
            {
                result = DeveloperOptions.EXAMPLE_DATE_FORMAT.ToString(item, GetCurrentCultureInfo());
            }
            return result;
        }

        private void SaveFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return;
            }

            var indexItem = ExampleShortDateFormat.IndexOf(format);
            // A sample not found in the list gives -1, and both settings stay unchanged.
            if (indexItem >= 0 && indexItem < ShortDateFormat.Count)
            {
                var item = ShortDateFormat[indexItem];
                // Short and very short patterns are always saved as a pair from the same item, so
                // they cannot drift apart.
                Helpers.Settings.ShortDateFormate = item.ShortDateFormat;
                Helpers.Settings.VeryShortDateFormate = item.VeryShortDateFormat;
            }
        }

        #endregion
    }
}
