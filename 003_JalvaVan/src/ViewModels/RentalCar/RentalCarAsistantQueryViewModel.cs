/*
 * Provides the travel-assistant form for rental cars: it adds a price limit and reminder options
 * to the base search fields and turns the filled form into a repeated-search task. Starting goes
 * through a one-time consent dialog, then validation (base city and date checks, then the price),
 * then builds a TravelAssistantRentalCarQuery from the base query plus reminder settings and hands
 * it to _searchManager, whose answer picks the dialog text. Prepare seeds the fields from the
 * query passed in by navigation. A hidden tap counter on an image cycles the repeat period stored
 * in settings. While events are subscribed, a change to the pickup date re-clamps the return date.
 */
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;

using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using JalvaVan.Helpers;
using JalvaVan.Models.Car;
using JalvaVan.Services.DataStore.Cars;
using JalvaVan.Services.RepeatedService;

using MvvmCross;
using System.Globalization;
using MvvmCross.Navigation;
using JalvaVan.Resources.Language;
using Microsoft.Extensions.Logging;
using JalvaVan.Models.RentalCar;
using JalvaVan.Models.RentalCar.TravellAssistant;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.ViewModels.RentalCar
{
    public class RentalCarAsistantQueryViewModel : RentalCarBaseQueryViewModel<RentalCarQuery>
    {        
        /// <summary>
        /// Receives the finished repeated-search query in OnStartExecute; the result of
        /// CreateTaskFromQuery decides which message the confirmation dialog shows.
        /// </summary>
        private RentalCarManagerRepeatedSearch _searchManager = new RentalCarManagerRepeatedSearch();
        private const int LIMIT_TAP_IMAGE = 10;
        /// <summary>
        /// Starts at 1 and LIMIT_TAP_IMAGE is 10, so the first period change happens on the 10th
        /// tap. After a change the counter ends at 2, so later changes come every 9 taps.
        /// </summary>
        private int _tapImageCount = 1;
        /// <summary>
        /// Index into _timeRepeatTask for the next period OnTapImage applies; it wraps to 0 once it
        /// reaches the entry count.
        /// </summary>
        private int _indexTime;
        /// <summary>
        /// Pairs of label and seconds: the label is shown in the alert and the seconds value is
        /// written to settings.
        /// </summary>
        private Dictionary<string, double> _timeRepeatTask;
        /// <summary>
        /// AddTwiceData searches this text for the reminder-frequency texts; if it contains none of
        /// them, no frequency is set.
        /// </summary>
        private string _textRemindMe = AppResource.RepeatedViewRremindMeText;

        #region Field model
        /// <summary>
        /// Kept as raw text; CheckFields must accept it before GetRepeatedSettings parses it with
        /// the invariant culture.
        /// </summary>
        public string LimitPrice { get; set; }
        public bool IsRemindTwice { get; set; }
        public bool IsRemindFoundResult { get; set; }
        public string TextRemindMe
        {
            get => _textRemindMe;
            set => _textRemindMe = value;
        }
        #endregion


        #region Text view
        public string TextPriceNoGreater => AppResource.RepeatedViewPriceIsNoGreater;
        public string TextStartButton => AppResource.RepeatedViewStartButtonText;
        public string TextSearchOnBehalfOfMe => AppResource.RepeatedViewSearchOnBehalfOfMeText;
        public string TextRequestAccepted => AppResource.RepeatedViewRequestAcceptedText;
        public string TextRequestIncorrect => AppResource.RepeatedViewRequestIsIncorrectText;
        public string TextNewAssignmentLabel => AppResource.RepeatedViewReadyForANewAssignmentText;
        public string TextAllAtantionLabel => AppResource.RepeatedViewAllAttentionText;

        public string TextEnterPriceError => AppResource.RepeatedViewEnterPriceError;
        public string TextPriceMustBeGreater => AppResource.RepeatedViewPriceMustBeGreaterText;
        #endregion

        #region Command
        private ICommand _startCommand;
        public ICommand StartCommand => _startCommand ?? (_startCommand = new MvxCommand(StartExecute));
        #endregion

        public RentalCarAsistantQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            InitTimesRepeatTask();
        }

        private void InitTimesRepeatTask()
        {
            // The table is chosen once, at construction, so a later change of IsDeveloperMode does
            // not rebuild it.
            if (IsDeveloperMode)
            {
                _timeRepeatTask = new Dictionary<string, double>
                {
                    { "10 minutes", TimeSpan.FromMinutes(10).TotalSeconds},
                    { "1 hour", TimeSpan.FromHours(1).TotalSeconds },
                    { "4 hour", TimeSpan.FromHours(4).TotalSeconds }
                };
                return;
            }

            _timeRepeatTask = new Dictionary<string, double>
            {
                { "10 minutes", -TimeSpan.FromMinutes(20).TotalSeconds},
                { "1 hour", TimeSpan.FromHours(.5).TotalSeconds },
                { "4 hour", TimeSpan.FromHours(3.5).TotalSeconds }
            };
        }

        private void StartExecute()
        {
            // The consent dialog appears only until it is accepted once; the flag is kept in
            // settings, so later starts go straight to OnStartExecute. Cancelling leaves the flag
            // unset and starts nothing.
            if (!Helpers.Settings.IsShowAgreementRepeatedSearch)
            {
                AlertOptionItem item = new AlertOptionItem();
                item.Title = "";
                item.Message = TextSearchOnBehalfOfMe;
                item.CancelButtonTitle = AppResource.Cancel;
                item.AcceptButtonTitle = AppResource.Accept;
                item.OnAcceptClick += (sender) =>
                {
                    Helpers.Settings.IsShowAgreementRepeatedSearch = true;
                    OnStartExecute();
                };
                var dialog = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
                dialog.Item = item;
                dialog.Show();

                return;
            }
            OnStartExecute();
        }

        private void OnStartExecute()
        {            
            // On failure IsValidate has already shown the error, so nothing else happens here.
            if (IsValidate())
            {
                AlertOptionItem item = new AlertOptionItem();

                var query = GetRentalCarRepeatedQuery();
                // Only when the task is accepted does dismissing the dialog close this view model;
                // after a rejection the form stays open for correction.
                if (_searchManager.CreateTaskFromQuery(query))
                {
                    item.Message = TextRequestAccepted;
                    item.OnCancelClick += (sender) =>
                    {
                        Close(this);
                    };
                }
                else
                {
                    item.Message = TextRequestIncorrect;
                }

                item.Title = "";
                item.CancelButtonTitle = "OK";

                var dialog = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
                dialog.Item = item;
                dialog.Show();
            }
        }

        private bool IsValidate()
        {
            var message = CheckFields();

            // Tabs and line breaks are stripped first, so a message made only of them counts as
            // valid.
            if (!string.IsNullOrEmpty(Regex.Replace(message, @"\t|\n|\r", "")))
            {
                ShowAlert("", message);
                return false;
            }
            return true;
        }

        protected override string CheckFields()
        {
            var message = base.CheckFields();

            // The price is checked only after the base city and date checks pass, so at most one
            // message comes back.
            if (string.IsNullOrEmpty(message))
            {
                // Parsing uses the invariant culture and allows thousands separators, so "1,250.5"
                // gives 1250.5 and passes. "0", "-5" or "abc" all return TextPriceMustBeGreater.
                if (string.IsNullOrEmpty(LimitPrice))
                {
                    return TextEnterPriceError;
                }
                else if (!double.TryParse(LimitPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var price) || price <= 0 )
                {
                    return TextPriceMustBeGreater;
                }
            }
            
            return message;
        }

        private TravelAssistantRentalCarQuery GetRentalCarRepeatedQuery()
        {
            // Wraps the base query (location, merged pickup and return date-times, age flag)
            // together with the assistant settings.
            return new TravelAssistantRentalCarQuery(GetRentalCarQuery())
            {
                Settings = GetRepeatedSettings()
            };
        }

        private TravelAssistantRentalCarQuerySettings GetRepeatedSettings()
        {
            // double.Parse defaults to Float and AllowThousands, the same styles CheckFields
            // accepted, so a validated LimitPrice parses the same way here. The currency comes
            // from settings at the moment of building.
            TravelAssistantRentalCarQuerySettings settings = new TravelAssistantRentalCarQuerySettings
            {
                LimitPrice = double.Parse(LimitPrice, CultureInfo.InvariantCulture),
                CurrencyCode = Helpers.Settings.CurrentCurrency,
                IsRemindTwice = IsRemindTwice,
                IsRemindFoundResult = IsRemindFoundResult
            };

            // The frequency and start time are filled in only when the twice reminder is on.
            if (IsRemindTwice)
            {
                settings = AddTwiceData(settings);
            }
            return settings;
        }

        private TravelAssistantRentalCarQuerySettings AddTwiceData(TravelAssistantRentalCarQuerySettings querySettings)
        {
            // Checks run in this order and the first text found in TextRemindMe wins; if none
            // matches, RemindTwiceTypeValue keeps whatever the new settings object starts with.
            if (TextRemindMe.Contains(TextTwiceADay))
            {
                querySettings.RemindTwiceTypeValue = Models.BaseSearchObject.RemindTwiceType.TWICE_A_DAY;
            }
            else if (TextRemindMe.Contains(TextDaily))
            {
                querySettings.RemindTwiceTypeValue = Models.BaseSearchObject.RemindTwiceType.DAILY;
            }
            else if (TextRemindMe.Contains(TextWeekly))
            {
                querySettings.RemindTwiceTypeValue = Models.BaseSearchObject.RemindTwiceType.WEEKLY;
            }
            // The reminder schedule starts at the local time the task is built.
            querySettings.StartRemindTwice = DateTime.Now;
            return querySettings;
        }

        public override void Prepare(RentalCarQuery parameter)
        {

            // Any failure while seeding the form is logged and swallowed, so the fields stay as
            // far as they were set.
            try
            {
                Title = TextTravelAssistantTitle;
                var query = parameter;
                LoadQuery(query);
            }
            catch (Exception ex) 
            {
                Logs.LogEx(ex, $"RentalCarAsistantQueryViewModel Prepare is failed", false);
            }
        }

        private void LoadQuery(RentalCarQuery query)
        {
            if (query == null)
            {
                return;
            }
            LocationAirport = query.Location;
            PickUpDate = query.PickUpDate;
            ReturnDate = query.ReturnDate;
            // The same pickup and return date-times feed both the date and the time pickers;
            // GetRentalCarQuery later takes only the date part of one and the time-of-day of the
            // other.
            PickUpTime = query.PickUpDate;
            ReturnTime = query.ReturnDate;
            IsCheckOldAges = query.IsOldAges;
        }

        /// <summary>
        /// Options for the reminder picker; these are the same texts AddTwiceData later searches
        /// TextRemindMe for.
        /// </summary>
        public List<string> GetRemindLinkSource()
        {
            return new List<string>
                    {
                        TextTwiceADay,
                        TextDaily,
                        TextWeekly
                    };
        }

        #region Button tap action event
        public string TextTravelAssistantTitle => AppResource.RepeatedViewTitleTravelAssistant;
        public string TextTwiceADay => AppResource.RepeatedViewTimeRemindText;
        public string TextDaily => AppResource.RepeatedViewDailyText;
        public string TextWeekly => AppResource.RepeatedViewWeeklyText;

        public void OnTapImage()
        {
            if (_tapImageCount >= LIMIT_TAP_IMAGE)
            {
                _tapImageCount = 1;

                // Wraps before reading, so with three entries the index runs 0, 1, 2, 0 and so on.
                if (_indexTime >= _timeRepeatTask.Count)
                {
                    _indexTime = 0;
                }

                var time = _timeRepeatTask.ElementAt(_indexTime);
                // The period is stored as invariant seconds text, for example 3600 for the
                // one-hour entry in developer mode.
                Helpers.Settings.PeriodSecondRepeatedSearch = time.Value.ToString(CultureInfo.InvariantCulture);
                ShowAlert("", $"Period repeated search is {time.Key}");
                _indexTime++;
            }

            _tapImageCount++;
        }
        #endregion

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // Removed again in UnSubscribeEvents, so repeated subscribe cycles do not attach the
            // handler twice.
            PropertyChanged += OnPropertyChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PropertyChanged -= OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            try
            {
                // A new pickup date re-runs the base clamp, which pushes ReturnDate into the
                // allowed window; errors are logged and not rethrown.
                if (args.PropertyName.Equals(nameof(PickUpDate), StringComparison.InvariantCulture))
                {
                    UpdateReturnDate();
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "RentalCarAsistantQueryViewModel OnPropertyChanged is failed", false);

            }
        }
    }
}
