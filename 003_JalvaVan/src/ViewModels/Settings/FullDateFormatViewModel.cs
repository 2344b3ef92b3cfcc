/*
 * Lets the user choose a full date pattern from DeveloperOptions.FULL_DATE_FORMATE, shown as
 * renderings of one fixed sample date. FullDateFormate and ExampleFullDateFormate are parallel
 * lists: sample i is the rendering of pattern i. The bound selection is the sample string, not the
 * pattern. Setting CurrentFullDateFormate looks that sample up and stores the pattern at the same
 * index in the settings. Both lists and the selection are rebuilt in the constructor and again on
 * every OnShowView.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

using JalvaVan.Helpers;
using JalvaVan.Resources.Language;


namespace JalvaVan.ViewModels.Settings
{
    public class FullDateFormatViewModel : BaseViewModel<object>
    {
        public static StateViewModelPresent StatePresentation;
        private List<string> _fullDateFormate = new List<string>();
        private List<string> _exampleFullDateFormate = new List<string>();
        /// <summary>
        /// Starts as the stored pattern rather than a sample, until InitCurrentTimeFormate replaces
        /// it.
        /// </summary>
        private string _currentFullDateFormate = Helpers.Settings.FullDateFormate;
        private IMvxCommand _itemSelectedCommand;

        public string PagedViewId => nameof(FullDateFormatViewModel);

        #region Bindings

        public string FullDateFormatTitle => AppResource.FullDateFormatTitleText;

        public string FullDateFormatDefault => AppResource.FullDateFormatDefault;

        public List<string> FullDateFormate
        {
            get => _fullDateFormate;
            set
            {
                _fullDateFormate = value;
                RaisePropertyChanged(() => FullDateFormate);
            }
        }

        public List<string> ExampleFullDateFormate
        {
            get => _exampleFullDateFormate;
            set
            {
                _exampleFullDateFormate = value;
                RaisePropertyChanged(() => ExampleFullDateFormate);
            }
        }

        public string CurrentFullDateFormate
        {
            get => _currentFullDateFormate;
            set
            {
                _currentFullDateFormate = value;
                // Saving runs before the change notification, so listeners see the setting already
                // updated.
                SaveFormat(value);
                RaisePropertyChanged(() => CurrentFullDateFormate);
            }
        }

        public string SelectedItem
        {
            get => CurrentFullDateFormate;
            set => CurrentFullDateFormate = value;
        }

        public IMvxCommand ItemSelectedCommand => _itemSelectedCommand ?? (_itemSelectedCommand = new MvxCommand<string>(OnSelectItem));
        private void OnSelectItem(string format)
        {
            CurrentFullDateFormate = format;
        }
        #endregion

        #region Ctor

        public FullDateFormatViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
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
            // InitDateFormate returns true in every case, so this branch always runs after the
            // lists are rebuilt.
            if (InitDateFormate())
            {
                // While the stored value still equals the default resource string, the device
                // pattern for the chosen language decides. Otherwise the stored pattern is turned
                // into its sample so it lines up with an entry in ExampleFullDateFormate.
                if (Helpers.Settings.FullDateFormate == AppResource.FullDateFormatDefault)
                {
                    GetFullDateFormateByCultureInfo(_fullDateFormate);
                }
                else
                {
                    CurrentFullDateFormate = ExampleFromFormat(Helpers.Settings.FullDateFormate);
                }
            }
        }

        private bool InitDateFormate()
        {
            var allFormat = GetAllFullDateFormat();
            InitExampleDateFormat(allFormat);
            return true;
        }

        private void InitExampleDateFormat(List<string> fullDateFormat)
        {
            // Empties the previous list instance before the property is replaced, so any holder of
            // the old reference sees it cleared.
            FullDateFormate.Clear();
            FullDateFormate = new List<string>(fullDateFormat);
            var examleFormat = "";
            var examleList = new List<string>();
            foreach (var item in FullDateFormate)
            {
                examleFormat = ExampleFromFormat(item);
                examleList.Add(examleFormat);
            }
            // The samples are built in the same order as FullDateFormate, which is what lets
            // SaveFormat map a sample back to its pattern by index.
            ExampleFullDateFormate = new List<string>(examleList);
            RaisePropertyChanged(() => ExampleFullDateFormate);
        }

        private List<string> GetAllFullDateFormat()
        {
            List<string> allFormat = new List<string>();
            allFormat.AddRange(DeveloperOptions.FULL_DATE_FORMATE);
            return allFormat;
        }

        private void GetFullDateFormateByCultureInfo(List<string> fullDateFormat)
        {
            var cultureInfo = Mvx.IoCProvider.Resolve<ICultureInfo> ();
            var deviceFullFormat = cultureInfo.GetFullDateFormatByCurrentCultureInfo(Helpers.Settings.Language);

            // Exact match against the known patterns. When the device pattern is among them, the
            // current selection is left as it is.
            if (!fullDateFormat.Contains(deviceFullFormat))
            {
                // The default resource string is itself used as a format pattern against the
                // sample date.
                CurrentFullDateFormate = ExampleFromFormat(FullDateFormatDefault);
            }
        }

        private string ExampleFromFormat(string item)
        {
            // Formats with separators use the invariant culture so "/" stays literal, as on the
            // short date list; otherwise two formats could render the same sample.
            var culture = item.Contains("/") || item.Contains(".") || item.Contains("-")
                ? System.Globalization.CultureInfo.InvariantCulture : GetCurrentCultureInfo();
            return DeveloperOptions.EXAMPLE_DATE_FORMAT.ToString(item, culture);
        }

        private void SaveFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return;
            }

            // A string that is not among the samples gives -1, and the setting is left untouched.
            var indexItem = ExampleFullDateFormate.IndexOf(format);
            if (indexItem >= 0 && indexItem < FullDateFormate.Count())
            {
                Helpers.Settings.FullDateFormate = FullDateFormate[indexItem];
            }
        }
        #endregion
    }
}
