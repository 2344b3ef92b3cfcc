/*
 * Sets up a repeated flight search with a price ceiling and per-trip time and non-stop filters.
 * Prepare fills the inherited form from the FlightQuery passed in, and the view binds the filter
 * fields and the reminder choice. StartCommand asks for consent once, validates, builds a
 * FlightRepeatedQuery from the form, the trip filters and the settings, and hands it to
 * FlightManagerRepeatedSearch. An accepted or rejected dialog follows. A hidden tap counter on an
 * image cycles through a stored repeat period for the search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Resources.Language;
using JalvaVan.Services.RepeatedService;

namespace JalvaVan.ViewModels
{
    public class RepeatedQueryViewModel : BaseFlightQueryViewModel<FlightQuery>
    {
        public bool IsOneWayDepartureTimeCheck { get; set; }
        public bool IsOneWayArrivalTimeCheck { get; set; }
        public bool IsRoundTripDepartureTimeCheck { get; set; }
        public bool IsRoundTripArrivalTimeCheck { get; set; }

        public bool IsRemindFoundResult { get; set; }

        /// <summary>
        /// When true, GetRepeatedSettings adds a reminder frequency read from TextRemindMe.
        /// </summary>
        public bool IsRemindTwice { get; set; }

        /// <summary>
        /// Time bounds are kept as the raw entered text and copied unchanged onto the trips. The
        /// OneWay set goes to the first trip and the Roundtrip set to the return trip.
        /// </summary>
        public string OneWayDepartureTimeFrom { get; set; }
        public string OneWayDepartureTimeTo { get; set; }
        public string OneWayArrivalTimeFrom { get; set; }
        public string OneWayArrivalTimeTo { get; set; }
        public string RoundtripDepartureTimeFrom { get; set; }
        public string RoundtripDepartureTimeTo { get; set; }
        public string RoundtripArrivalTimeFrom { get; set; }
        public string RoundtripArrivalTimeTo { get; set; }
        public bool OneWayNonStopTimeCheck { get; set; }
        public bool RoundTripNonStopTimeCheck { get; set; }
        /// <summary>
        /// Price ceiling as text. CheckLimitPrice must accept it before GetRepeatedSettings parses
        /// it, because double.Parse throws on invalid input.
        /// </summary>
        public string LimitPrice { get; set; }

        #region Command

        private ICommand _startCommand;

        public ICommand StartCommand => _startCommand ?? (_startCommand = new MvxCommand(StartExecute));
        #endregion Command

        public string TextStartButton => AppResource.RepeatedViewStartButtonText;
        public string TextNewAssignmentLabel => AppResource.RepeatedViewReadyForANewAssignmentText;
        public string TextAllAtantionLabel => AppResource.RepeatedViewAllAttentionText;
        public string TextTravelAssistantTitle => AppResource.RepeatedViewTitleTravelAssistant;
        public string TextPriceNoGreater => AppResource.RepeatedViewPriceIsNoGreater;
        public string TextDepartureFlight => $"    {AppResource.RepeatedViewDepartureFlight}    ";
        public string TextReturnFlight => $"    {AppResource.RepeatedViewReturnFlight}    ";
        public string TextDepartureTimeBetween => AppResource.RepeatedViewDepartureTimeBetweenText;
        public string TextArrivalTimeBetween => AppResource.RepeatedViewArrivalTimeBetweenText;
        public string TextNonStopOnly => AppResource.RepeatedViewNonStopOnly;
        public string TextSearchOnBehalfOfMe => AppResource.RepeatedViewSearchOnBehalfOfMeText;
        /// <summary>
        /// Settable so the view can replace the label with the chosen option; AddTwiceData matches
        /// its content against the three frequency texts.
        /// </summary>
        public string TextRemindMe { get; set; } = AppResource.RepeatedViewRremindMeText;
        public string TextAnd => AppResource.RepeatedViewAndText;
        public string TextTwiceADay => AppResource.RepeatedViewTimeRemindText;
        public string TextDaily => AppResource.RepeatedViewDailyText;
        public string TextWeekly => AppResource.RepeatedViewWeeklyText;
        public string TextRequestAccepted => AppResource.RepeatedViewRequestAcceptedText;
        public string TextRequestIncorrect => AppResource.RepeatedViewRequestIsIncorrectText;
        public string TextEnterPriceError => AppResource.RepeatedViewEnterPriceError;
        public string TextPriceMustBeGreater => AppResource.RepeatedViewPriceMustBeGreaterText;
        public string TextPrice => AppResource.Price;
        public string TextTime => AppResource.Time;

        /// <summary>
        /// Receives each built query and reports through its return value whether a repeated task
        /// was created.
        /// </summary>
        private readonly FlightManagerRepeatedSearch _searchManager = new FlightManagerRepeatedSearch();

        #region Constructor

        /// <summary>
        /// The developer-mode switch picks which table of periods OnTapImage cycles through. Values
        /// are seconds and keys are the labels shown in the alert; in developer mode, "1 hour" is
        /// 60*60 = 3600.
        /// </summary>
        public RepeatedQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            if (DeveloperOptions.IsDeveloperMode)
            {
                _timeRepeatTask = new Dictionary<string, double>() {
                    {"10 minutes", 60*10 },
                    { "1 hour", 60* 60 },
                    { "4 hour", 60 * 60 * 4 },
                };
            }
            else
            {
                _timeRepeatTask = new Dictionary<string, double>() {
                    {"10 minutes", -60*20 },
                    { "1 hour", 60* 30 },
                    { "4 hour", 60 * 60 * 3.5 },
                };
            }
        }
        /// <summary>
        /// The title is set before LoadQuery, so it stays even if filling the form throws; any
        /// failure is logged.
        /// </summary>
        public override void Prepare(FlightQuery parameter)
        {
            try
            {
                Title = TextTravelAssistantTitle;
                var query = parameter;
                LoadQuery(query);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, $"{nameof(RepeatedQueryViewModel)} Prepare is failed");
            }
        }
        #endregion Constructor

        #region Load query data

        /// <summary>
        /// Uses the same field mapping as the search screen's LoadQuery but does not copy the
        /// query's IsNonStop; non-stop is set per trip here through the OneWay and RoundTrip
        /// checks.
        /// </summary>
        private void LoadQuery(FlightQuery query)
        {
            if (query == null)
            {
               return;
            }
            {
                var queryType = query.FlightType;
                // First() throws on a query with no trips, and Prepare catches that exception.
                var firstTrip = query.FlightTrips.First();
                var lastTrip = query.FlightTrips.Last();

                CodeOriginAirport = firstTrip.OriginAirportCode;
                CodeDestinationAirport = firstTrip.DestinationAirportCode;
                DepartureDate = firstTrip.Date;
                if (queryType.HasFlag(FlightQueryType.ROUNDTRIP))
                {
                    IsCheckRoundTrip = true;
                    ReturnDate = lastTrip.Date;
                }
                else
                {
                    IsCheckRoundTrip = false;
                }
                AdultsCount = query.AdultsCount;
                SeniorsCount = query.SeniorsCount;
                ChildrenCount = query.ChildrenCount;
                CabinClassTypeIndex = (int)query.CabinClass;
            }
        }

        #endregion

        /// <summary>
        /// Options for the reminder picker, in the same order AddTwiceData tests them.
        /// </summary>
        public List<string> GetRemindLinkSource()
        {
            return new List<string>()
            {
               TextTwiceADay,
               TextDaily,
               TextWeekly,
            };
        }

        /// <summary>
        /// Starts from the base form's FlightQuery, attaches the settings and then overlays the
        /// filter fields; trips[0] always receives the departure filters.
        /// </summary>
        private FlightRepeatedQuery GetFlightRepeatedQuery()
        {
            var flightRepeatedQuery = new FlightRepeatedQuery(GetFlightQuery());
            flightRepeatedQuery.Settings = GetRepeatedSettings();

            var trips = flightRepeatedQuery.FlightTrips;
            var departureTrip = trips[0];
            // Stores the resource key name itself, "RepeatedViewDepartureFlight", not its
            // translated text.
            departureTrip.Name = nameof(AppResource.RepeatedViewDepartureFlight);
            departureTrip.DepartureTimeFrom = OneWayDepartureTimeFrom;
            departureTrip.DepartureTimeTo = OneWayDepartureTimeTo;
            departureTrip.IsNonStop = OneWayNonStopTimeCheck;
            departureTrip.ArrivalTimeFrom = OneWayArrivalTimeFrom;
            departureTrip.ArrivalTimeTo = OneWayArrivalTimeTo;

            // Uses exact equality, unlike the HasFlag test in LoadQuery, so a type combining
            // ROUNDTRIP with other flags gets no return-trip filters. When this is true, trips[1]
            // must exist.
            if (flightRepeatedQuery.FlightType == FlightQueryType.ROUNDTRIP)
            {
                var returnTrip = trips[1];
                returnTrip.Name = nameof(AppResource.RepeatedViewReturnFlight);
                returnTrip.DepartureTimeFrom = RoundtripDepartureTimeFrom;
                returnTrip.DepartureTimeTo = RoundtripDepartureTimeTo;
                returnTrip.IsNonStop = RoundTripNonStopTimeCheck;
                returnTrip.ArrivalTimeFrom = RoundtripArrivalTimeFrom;
                returnTrip.ArrivalTimeTo = RoundtripArrivalTimeTo;
            }

            return flightRepeatedQuery;
        }

        private FlightRepeatedQuerySettings GetRepeatedSettings()
        {
            // With the invariant culture, "1,200.5" parses as 1200.5 whatever the device locale.
            // CurrencyCode is the app's current currency at the moment the query is built.
            var querySettings = new FlightRepeatedQuerySettings
            {
                LimitPrice = double.Parse(LimitPrice, CultureInfo.InvariantCulture),
                CurrencyCode = Helpers.Settings.CurrentCurrency,
                IsRemindTwice = IsRemindTwice,
                IsRemindFoundResult = IsRemindFoundResult,
            };
            if (IsRemindTwice)
            {
                querySettings = AddTwiceData(querySettings);
            }
            return querySettings;
        }

        /// <summary>
        /// Tests for twice-a-day, then daily, then weekly, and keeps the first match; if
        /// TextRemindMe contains none of them, RemindTwiceTypeValue keeps its constructed value.
        /// StartRemindTwice records local time at creation.
        /// </summary>
        private FlightRepeatedQuerySettings AddTwiceData(FlightRepeatedQuerySettings querySettings)
        {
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
            querySettings.StartRemindTwice = DateTime.Now;
            return querySettings;
        }

        private void StartExecute()
        {

            // Consent is requested only until it is accepted once. Cancelling leaves the setting
            // false, so the prompt returns next time and nothing is started.
            if (!Helpers.Settings.IsShowAgreementRepeatedSearch)
            {
                var alertItem = new AlertOptionItem
                {
                    Title = "",
                    Message = TextSearchOnBehalfOfMe,
                    CancelButtonTitle = AppResource.Cancel,
                    AcceptButtonTitle = AppResource.Accept,
                };
                alertItem.OnAcceptClick += delegate
                {
                    Helpers.Settings.IsShowAgreementRepeatedSearch = true;
                    OnStartExecute();
                };

                var actionSheetDialog = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
                actionSheetDialog.Item = alertItem;
                actionSheetDialog.Show();
            }
            else
            {
                OnStartExecute();
            }
        }

        /// <summary>
        /// Validation failures show their own alert and return without opening this dialog.
        /// </summary>
        private void OnStartExecute()
        {
            if (IsValidate())
            {
                var alertItem = new AlertOptionItem();
                var task = GetFlightRepeatedQuery();
                bool iserror = _searchManager.CreateTaskFromQuery(task);
                // A true return means the task was accepted, and its OK button closes this screen.
                // False shows the rejection text and keeps the screen open for editing.
                if (iserror)
                {
                    alertItem.Message = TextRequestAccepted;
                    alertItem.OnCancelClick += delegate
                    {
                        Close(this);
                    };
                }
                else
                {
                    alertItem.Message = TextRequestIncorrect;
                }
                alertItem.Title = "";
                // The cancel button is the dialog's only button, and it is labelled OK.
                alertItem.CancelButtonTitle = "OK";
                var actionSheetDialog = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
                actionSheetDialog.Item = alertItem;
                actionSheetDialog.Show();
            }
        }

        /// <summary>
        /// Проверка, заполнены ли поля для запросов,
        /// </summary>
        /// <returns> Возвращает true при успешной валидации</returns>
        private bool IsValidate()
        {
            // As on the search screen, a message made only of tabs and line breaks counts as no
            // error, and the alert shows the original string.
            var validateString = CheckFields();

            var t = Regex.Replace(validateString, "\\t|\\n|\\r", "");
            if (!string.IsNullOrEmpty(t))
            {
                ShowAlert("", validateString);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Base checks run first, and the price is checked only when they pass, so only one kind of
        /// message comes back.
        /// </summary>
        protected override string CheckFields()
        {
            var validate = base.CheckFields();
            if (!string.IsNullOrEmpty(validate))
            {
                return validate;
            }
            validate = CheckLimitPrice();
            return validate;
        }

        /// <summary>
        /// An empty string gives the enter-price message; "abc", "0" or "-5" give the
        /// must-be-greater message; "1,500" parses to 1500 and passes.
        /// </summary>
        private string CheckLimitPrice()
        {
            if (string.IsNullOrEmpty(LimitPrice))
            {
                return TextEnterPriceError;
            }
            else if (!double.TryParse(LimitPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var price) || price <= 0)
            {
                return TextPriceMustBeGreater;
            }
            return "";
        }
        /// <summary>
        /// Hidden gesture state. _tapImageCount starts at 1 and rises after every tap, and the
        /// period switches when it reaches 10, which is the 10th tap. It then resets to 1 and is
        /// raised to 2, so later switches happen on every 9th tap.
        /// </summary>
        private const int LIMIT_TAP_IMAGE = 10;

        private int _indexTime;
        private Dictionary<string, double> _timeRepeatTask;
        private int _tapImageCount = 1;
        public void OnTapImage()
        {
            if (_tapImageCount >= LIMIT_TAP_IMAGE)
            {
                _tapImageCount = 1;
                // Wraps back to the first entry after the last, so successive switches cycle
                // through the table by position.
                if(_indexTime >= _timeRepeatTask.Count)
                {
                    _indexTime = 0;
                }
                var time = _timeRepeatTask.ElementAt(_indexTime);
                // Stored as the text of the seconds value, such as "600" for the developer-mode
                // "10 minutes" entry.
                Helpers.Settings.PeriodSecondRepeatedSearch = time.Value.ToString();
                ShowAlert("", "Period repeated search is " + time.Key);
                _indexTime++;
            }
            _tapImageCount++;
        }
    }
}
