/*
 * Base view model for flight search forms. It holds the airports, dates, passenger counts, cabin
 * class and trip type the user picks, and keeps the return date inside its allowed range whenever
 * the departure date changes. Its check methods return a localized error text, or an empty string
 * when the input is valid. GetFlightQuery then turns the fields into a FlightQuery with one or two
 * trips. ShowResultViewByQueryId loads the stored results for a query on a background thread and
 * opens the results screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Resources.Language;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;

namespace JalvaVan.ViewModels
{
    public class BaseFlightQueryViewModel<T> : BaseViewModel<T> where T : class
    {
        /// <summary>
        /// Each label getter reads AppResource on every access, so raising PropertyChanged for it
        /// after a language change makes the view show the new culture's text.
        /// </summary>
        public string TextPassengers { get { return AppResource.Passengers; } }
        public string TextCabinClass { get { return AppResource.CabinClass; } }
        public string TextFlyingFrom { get { return AppResource.From; } }
        public string TextFlyingTo { get { return AppResource.To; } }
        public string TextDepartue { get { return AppResource.Departure; } }
        public string TextReturn { get { return AppResource.Return; } }
        public string TextTravellers { get { return AppResource.Travellers; } }
        public string TextRoundtrip { get { return AppResource.Roundtrip; } }
        public string TextNonStop { get { return AppResource.NonStop; } }
        /// <summary>
        /// The title is upper-cased with the invariant culture, so the result does not depend on
        /// the current locale.
        /// </summary>
        public string TextTitleFlight { get { return AppResource.Flights.ToUpperInvariant(); } }
        public string TextAdults { get { return AppResource.Adults; } }
        public string TextChildrens { get { return AppResource.Children; } }
        public string TextSeniors { get { return AppResource.Seniors; } }
        public string TextEcomomy { get { return AppResource.Economy; } }
        public string TextPremiumEconomy { get { return AppResource.PremiumEconomy; } }
        public string TextBusiness { get { return AppResource.Business; } }
        public string TextFirst { get { return AppResource.First; } }
        public string TextDoneButton { get { return AppResource.Done; } }
        public string TextReadyForNewAssignment { get { return AppResource.RepeatedViewReadyForANewAssignmentText; } }

        /// <summary>
        /// These texts are what CheckAirports, CheckDate and CheckPassengers return when a check
        /// fails.
        /// </summary>
        public string TextEnterOriginAirportError { get { return AppResource.EnterOriginAirportText; } }
        public string TextEnterDestinationAirportError { get { return AppResource.EnterDestinationAirportText; } }
        public string TextSameNameAirportError { get { return AppResource.AirportCannotBeTheSameText; } }
        public string TextReturnDateEarlierError { get { return AppResource.ReturnDateEarlier; } }
        public string TextDepartureDateEarlierError { get { return AppResource.DepartureDateEarlier; } }
        public string TextSelectPassengerError { get { return AppResource.SelectPassengersError; } }

        /// <summary>
        /// Holds the formatted airport text last filled in automatically. The Tmp setters compare
        /// against it to tell autofill from typing.
        /// </summary>
        public string OriginAirportAutofilledFormatted { get; set; } = string.Empty;
        public string DestinationAirportAutofilledFormatted { get; set; } = string.Empty;

        private string _originAirportTmp;
        /// <summary>
        /// Edit-box text for the origin. It is copied to OriginAirport only when it differs from
        /// the autofilled text or is empty. For example, if the autofill value is "X" and Tmp is
        /// set to "X", OriginAirport keeps its value.
        /// </summary>
        public string OriginAirportTmp
        {
            get
            {
                return _originAirportTmp;
            }
            set
            {
                SetProperty(ref _originAirportTmp, value);

                if (string.IsNullOrEmpty(_originAirportTmp))
                {
                    // Clearing the box resets the autofill marker only after TASK_DELAY (250 ms),
                    // on a thread-pool thread.
                    Task.Run(async () =>
                    {
                        await Task.Delay(TASK_DELAY);
                        OriginAirportAutofilledFormatted = string.Empty;
                    });
                }

                if (_originAirportTmp != OriginAirportAutofilledFormatted || string.IsNullOrEmpty(_originAirportTmp))
                {
                    OriginAirport = _originAirportTmp;
                }
            }
        }

        private string _originAirport;
        public string OriginAirport
        {
            get
            {
                return _originAirport;
            }
            set
            {
                SetProperty(ref _originAirport, value);
            }
        }

        private string _codeOriginAirport;
        /// <summary>
        /// Validation and GetFlightQuery use this airport code, not the display text. The setter
        /// raises PropertyChanged on every assignment, even when the value is the same.
        /// </summary>
        public string CodeOriginAirport
        {
            get { return _codeOriginAirport; }
            set
            {
                _codeOriginAirport = value;
                RaisePropertyChanged(() => CodeOriginAirport);
            }
        }

        private string _destinationAirportTmp;
        /// <summary>
        /// Works like OriginAirportTmp for the destination box, using
        /// DestinationAirportAutofilledFormatted and DestinationAirport.
        /// </summary>
        public string DestinationAirportTmp
        {
            get
            {
                return _destinationAirportTmp;
            }
            set
            {
                SetProperty(ref _destinationAirportTmp, value);

                if (string.IsNullOrEmpty(_destinationAirportTmp))
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(TASK_DELAY);
                        DestinationAirportAutofilledFormatted = string.Empty;
                    });
                }

                if (_destinationAirportTmp != DestinationAirportAutofilledFormatted || string.IsNullOrEmpty(_destinationAirportTmp))
                {
                    DestinationAirport = _destinationAirportTmp;
                }
            }
        }

        private string _destinationAirport;
        public string DestinationAirport
        {
            get
            {
                return _destinationAirport;
            }
            set
            {
                SetProperty(ref _destinationAirport, value);
            }
        }

        private string _codeDestinationAirport;
        public string CodeDestinationAirport
        {
            get { return _codeDestinationAirport; }
            set
            {
                _codeDestinationAirport = value;
                RaisePropertyChanged(() => CodeDestinationAirport);
            }
        }

        /// <summary>
        /// Callback run after every IsNonStop assignment. The view sets it to react to the
        /// checkbox.
        /// </summary>
        public Action OnChangeNonStopCheck;

        private bool _isNonStop;
        public bool IsNonStop
        {
            get
            {
                return _isNonStop;
            }
            set
            {
                SetProperty(ref _isNonStop, value);

                // Invoked even when SetProperty found no change, so it fires on every assignment.
                OnChangeNonStopCheck?.Invoke();
            }
        }

        /// <summary>
        /// These DateTime.Now defaults are replaced in the constructor.
        /// </summary>
        private DateTime _departureDate = DateTime.Now;
        public DateTime DepartureDate
        {
            get
            {
                return _departureDate;
            }
            set
            {
                SetProperty(ref _departureDate, value);
            }
        }

        private DateTime _returnDate = DateTime.Now;
        public DateTime ReturnDate
        {
            get { return _returnDate; }
            set { SetProperty(ref _returnDate, value); }
        }

        /// <summary>
        /// The Min/Max date bounds limit what the date pickers offer. The constructor and
        /// UpdateReturnDate keep ReturnDate inside its bounds.
        /// </summary>
        private DateTime _minReturnDate;
        public DateTime MinReturnDate
        {
            get { return _minReturnDate; }
            set { SetProperty(ref _minReturnDate, value); }
        }

        private DateTime _minDepartureDate;
        public DateTime MinDepartureDate
        {
            get { return _minDepartureDate; }
            set { SetProperty(ref _minDepartureDate, value); }
        }

        private DateTime _maxReturnDate;
        public DateTime MaxReturnDate
        {
            get { return _maxReturnDate; }
            set { SetProperty(ref _maxReturnDate, value); }
        }

        private DateTime _maxDepartureDate;
        public DateTime MaxDepartureDate
        {
            get { return _maxDepartureDate; }
            set { SetProperty(ref _maxDepartureDate, value); }
        }

        /// <summary>
        /// A new form starts with one adult and no seniors or children, which passes
        /// CheckPassengers.
        /// </summary>
        private int _adultsCount = 1;
        public int AdultsCount
        {
            get { return _adultsCount; }
            set { SetProperty(ref _adultsCount, value); }
        }

        private int _seniorsCount = 0;
        public int SeniorsCount
        {
            get { return _seniorsCount; }
            set { SetProperty(ref _seniorsCount, value); }
        }

        private int _childrenCount = 0;
        public int ChildrenCount
        {
            get { return _childrenCount; }
            set { SetProperty(ref _childrenCount, value); }
        }

        private int _flightClassTypeIndex;
        /// <summary>
        /// Picker index for the cabin class. It is cast to FlightClassType, and CabinClassType is
        /// set to the matching localized name. An index that matches no case leaves CabinClassType
        /// as an empty string.
        /// </summary>
        public int CabinClassTypeIndex
        {
            get
            {
                return _flightClassTypeIndex;
            }
            set
            {
                SetProperty(ref _flightClassTypeIndex, value);
                var typeClass = (FlightClassType)value;

                var type = "";

                switch (typeClass)
                {

                    case FlightClassType.ECONOMY:
                        type = AppResource.Economy;
                        break;
                    case FlightClassType.PREMIUM_ECONOMY:
                        type = AppResource.PremiumEconomy;
                        break;
                    case FlightClassType.BUSINESS:
                        type = AppResource.Business;
                        break;
                    case FlightClassType.FIRST:
                        type = AppResource.First;
                        break;
                }
                CabinClassType = type;
            }
        }


        /// <summary>
        /// Starts as the Economy text, so the label has a value before any index is set.
        /// </summary>
        private string _flightClassType = AppResource.Economy;
        public string CabinClassType
        {
            get { return _flightClassType; }
            set
            {
                SetProperty(ref _flightClassType, value);
            }
        }

        public Action OnChangeRoundTripCheck;

        /// <summary>
        /// Round trip is on by default. Every assignment runs OnChangeRoundTripCheck, and the value
        /// decides whether CheckDate and GetFlightQuery handle a return leg.
        /// </summary>
        private bool isCheckReturnDate = true;
        public bool IsCheckRoundTrip
        {
            get
            {
                return isCheckReturnDate;
            }
            set
            {
                SetProperty(ref isCheckReturnDate, value);

                OnChangeRoundTripCheck?.Invoke();
            }
        }

        private bool _plusCountButtonEnabed = true;

        public bool PlusCountButtonEnabed
        {
            get { return _plusCountButtonEnabed; }
            set { SetProperty(ref _plusCountButtonEnabed, value); }
        }


        private int _flightTravelersCount;
        /// <summary>
        /// The plus button is enabled only below nine travellers. For example, 8 gives true and 9
        /// gives false.
        /// </summary>
        public int FlightTravelersCount
        {
            get { return _flightTravelersCount; }
            set
            {
                base.SetProperty(ref _flightTravelersCount, value);
                PlusCountButtonEnabed = FlightTravelersCount < 9;
            }
        }

        #region Defaults
        /// <summary>
        /// Delay in milliseconds before the autofill marker is cleared after a box is emptied.
        /// </summary>
        private const int TASK_DELAY = 250;
        FlightQueryStore _dbFlightQueryStory = new FlightQueryStore();
        /// <summary>
        /// Used by ShowResultViewByQueryId to load the stored results for a query.
        /// </summary>
        protected ManagerFlightService _managerService = new ManagerFlightService();
        #endregion

        /// <summary>
        /// Departure starts seven days from now, and return starts 14 days after departure, which
        /// is 21 days from now. Departure may be between now and 365 days ahead, and return may not
        /// be before departure. These assignments run before SubscribeEvents has attached
        /// OnPropertyChanged, so UpdateReturnDate is called directly at the end.
        /// </summary>
        public BaseFlightQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            var dateNow = DateTimeHelper.Now();
            DepartureDate = dateNow.AddDays(7);
            ReturnDate = DepartureDate.AddDays(14);

            dateNow = DateTimeHelper.Now();
            MinDepartureDate = dateNow.AddDays(0);
            MinReturnDate = DepartureDate.AddDays(0);
            dateNow = DateTimeHelper.Now();
            MaxDepartureDate = dateNow.AddDays(365);

            // Return is clamped up to its minimum, and departure down to its maximum.
            if(MinReturnDate > ReturnDate)
            {
                ReturnDate = MinReturnDate;
            }

            if(MaxDepartureDate < DepartureDate)
            {
                DepartureDate = MaxDepartureDate;
            }

            // If departure falls before its minimum, it is moved seven days past the minimum, and
            // to 14 days past that day's midnight when its time of day is later than midnight.
            if (MinDepartureDate > DepartureDate)
            {
                DepartureDate = MinDepartureDate.AddDays(7);
                if (DepartureDate.Date.AddDays(0) < DepartureDate)
                {
                    DepartureDate = MinDepartureDate.Date.AddDays(14);
                }
            }
            // Sets MinReturnDate and MaxReturnDate and clamps ReturnDate to them.
            UpdateReturnDate();
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // Once subscribed, every DepartureDate change runs UpdateReturnDate.
            PropertyChanged += OnPropertyChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PropertyChanged -= OnPropertyChanged;
        }
        /// <summary>
        /// Matches the property name "DepartureDate" as a string. Any exception is logged without
        /// being rethrown, so a failure here does not break the binding.
        /// </summary>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            try
            {
                if (args.PropertyName.Equals("DepartureDate"))
                {
                    UpdateReturnDate();
                }
            }
            catch (Exception ex) {
                Logs.LogEx(ex, "BaseFlightQueryViewModel OnPropertyChanged is failed", false);
            }
        }

        /// <summary>
        /// Checks the airport codes in order: origin missing, then destination missing, then both
        /// equal. Equals compares case-sensitively. An empty result means the airports are valid.
        /// </summary>
        public string CheckAirports()
        {
            if (string.IsNullOrEmpty(CodeOriginAirport))
            {
                return TextEnterOriginAirportError;
            }

            if (string.IsNullOrEmpty(CodeDestinationAirport))
            {
                return TextEnterDestinationAirportError;
            }

            if (CodeDestinationAirport.Equals(CodeOriginAirport))
            {
                return TextSameNameAirportError;
            }

            return string.Empty;
        }

        /// <summary>
        /// A date before now is allowed if the rounded-up day count is not negative. For example,
        /// six hours ago is -0.25 days, which rounds up to 0 and passes. Thirty hours ago is -1.25
        /// days, which rounds up to -1 and fails.
        /// </summary>
        public string CheckDate()
        {
            TimeSpan departureNowSpan = (DepartureDate - DateTime.Now);

            if (Math.Ceiling(departureNowSpan.TotalDays) < 0)
            {
                return TextDepartureDateEarlierError;
            }

            // The return date is compared with the departure date only for round trips, using the
            // same rounding.
            if (IsCheckRoundTrip)
            {
                TimeSpan returnSpan = (ReturnDate - DepartureDate);

                if (Math.Ceiling(returnSpan.TotalDays) < 0)
                {
                    return TextReturnDateEarlierError;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets MinReturnDate to midnight of the departure day and MaxReturnDate to 365 days from
        /// now. It then clamps ReturnDate, applying the minimum last so that the minimum wins. For
        /// example, if departure moves to day 30 while return is day 21, return becomes midnight of
        /// day 30.
        /// </summary>
        public void UpdateReturnDate()
        {
            MinReturnDate = DepartureDate.Date.AddDays(0);
            var dateNow = DateTime.Now;
            MaxReturnDate = dateNow.AddDays(365);

            if (MaxReturnDate < ReturnDate)
            {
                ReturnDate = MaxReturnDate;
            }

            if (MinReturnDate > ReturnDate)
            {
                ReturnDate = MinReturnDate;
            }
        }

        /// <summary>
        /// Children alone do not count, so at least one adult or senior is needed.
        /// </summary>
        public string CheckPassengers()
        {
            if (AdultsCount == 0 && SeniorsCount == 0)
            {
                return TextSelectPassengerError;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first error found, checking airports, then dates, then passengers, or an
        /// empty string when all pass. Subclasses may override it to add their own checks.
        /// </summary>
        virtual protected string CheckFields()
        {
            var errorText = CheckAirports();
            if (!string.IsNullOrEmpty(errorText))
            {
                return errorText;
            }


            errorText = CheckDate();
            if (!string.IsNullOrEmpty(errorText))
            {
                return errorText;
            }

            errorText = CheckPassengers();
            if (!string.IsNullOrEmpty(errorText))
            {
                return errorText;
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a one-way query with a single origin-to-destination trip on DepartureDate. For a
        /// round trip it adds the reversed trip on ReturnDate and switches the type to ROUNDTRIP,
        /// so the list has one or two entries.
        /// </summary>
        protected FlightQuery GetFlightQuery()
        {
            var autocompleteQueryList = new List<FlightQueryTrip>();
            var flightQuery = new FlightQuery()
            {
                FlightType = FlightQueryType.ONEWAY,
                AdultsCount = AdultsCount,
                SeniorsCount = SeniorsCount,
                ChildrenCount = ChildrenCount,
                IsNonStop = IsNonStop,
                CabinClass = (FlightClassType)CabinClassTypeIndex
            };

            var autocompleteQuery = new FlightQueryTrip
            {
                OriginAirportCode = CodeOriginAirport,
                DestinationAirportCode = CodeDestinationAirport,
                Date = DepartureDate
            };
            autocompleteQueryList.Add(autocompleteQuery);

            if (IsCheckRoundTrip)
            {
                var autocompleteQueryRoundTrip = new FlightQueryTrip
                {
                    OriginAirportCode = CodeDestinationAirport,
                    DestinationAirportCode = CodeOriginAirport,
                    Date = ReturnDate
                };
                autocompleteQueryList.Add(autocompleteQueryRoundTrip);
                flightQuery.FlightType = FlightQueryType.ROUNDTRIP;
            }
            flightQuery.FlightTrips = autocompleteQueryList;

            return flightQuery;
        }

        protected void ShowResultViewByQueryId(FlightQuery query)
        {
            // Returns without doing anything for a null query, or while a load is already running,
            // so repeated taps do not start a second load.
            if (query == null || IsLoading)
            {
                return;
            }

            IsLoading = true;

            // Results are fetched and navigation starts on a thread-pool thread. IsLoading is then
            // cleared on the main thread, because the view binds to it.
            Task.Run(() =>
            {
                var results = _managerService.GetResultsByQueryId(query.Id);
                var resultsWithQuery = new SearchResultsWithQuery
                {
                    Query = query,
                    Results = results
                };

                ShowViewModel<ResultByGroupAirlineViewModel, SearchResultsWithQuery>(resultsWithQuery);

                InvokeOnMainThread(() =>
                {
                    IsLoading = false;
                });
            });
        }
    }
}
