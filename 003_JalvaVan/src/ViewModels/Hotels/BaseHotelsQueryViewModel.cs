/*
 * Holds the state of a hotel search form for binding: the city, the check-in and check-out dates
 * with their picker bounds, and the guest and room counts, plus localized labels and error texts.
 * The constructor seeds the dates and calls UpdateReturnDate. Once SubscribeEvents has run, every
 * change to DateCheckIn raises PropertyChanged and re-runs UpdateReturnDate, which keeps check-out
 * between one and thirty days after the check-in date. CheckFields chains the city, date,
 * passenger and room checks and returns the first error text, or an empty string. GetHotelsQuery
 * packs the form into a HotelsQuery, and LoadQuery refills the form from the query the manager
 * service last stored.
 */
using System;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Plugin.Settings.Abstractions;
using JalvaVan.Helpers;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Models.Hotels;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.AirportDataStore;
using JalvaVan.Services.DataStore.Hotels;
using JalvaVan.Services.HotelsSearchServices;

namespace JalvaVan.ViewModels.Hotels
{
    public class BaseHotelsQueryViewModel<T> : BaseViewModel<T> where T : class
    {
        private DateTime _minDateCheckOut;
        private DateTime _minDateCheckIn;
        private DateTime _maxDateCheckOut;
        private DateTime _maxDateCheckIn;
        /// <summary>
        /// The constructor overwrites both dates; these initializers only give them a value before
        /// it runs.
        /// </summary>
        private DateTime _dateCheckIn = System.DateTime.Now;
        private DateTime _dateCheckOut = System.DateTime.Now;
        private int _adultsCount = 1;
        private int _seniorsCount = 0;
        private int _childrenCount = 0;
        private int _roomsCount = 1;
        private string _cityLocation;
        private City _city;

        /// <summary>
        /// Each view model instance gets its own manager service. LoadQuery reads the last stored
        /// query from it, and HotelsQueryViewModel also uses it to save queries and fetch stored
        /// results.
        /// </summary>
        protected ManagerHotelsService _managerService { get; set; } = new ManagerHotelsService();

        public string TextGuests
        {
            get { return AppResource.TextGuests; }
        }

        public string TextTravellers
        {
            get { return AppResource.Travellers; }
        }

        public string TextAdults
        {
            get { return AppResource.Adults; }
        }

        public string TextChildrens
        {
            get { return AppResource.Children; }
        }

        public string TextSeniors
        {
            get { return AppResource.Seniors; }
        }

        public string TextRooms
        {
            get { return AppResource.Rooms; }
        }

        public string TextDoneButton
        {
            get { return AppResource.Done; }
        }

        public string TextSelectPassengerError
        {
            get { return AppResource.SelectPassengersError; }
        }

        public string TextSearchButton
        {
            get { return "   " + AppResource.SearchNow + "   "; }
        }

        public string TextTitleHotels
        {
            get { return AppResource.Hotels.ToUpperInvariant(); }
        }

        public string TextCheckIn
        {
            get { return AppResource.TextCheckIn; }
        }

        public string TextCheckOut
        {
            get { return AppResource.TextCheckOut; }
        }

        public string TextLocation
        {
            get { return AppResource.Location; }
        }

        public string TextEnterCityError
        {
            get { return AppResource.TextEnterCityError; }
        }

        public string TextDepartureDateEarlierError
        {
            get { return AppResource.DepartureDateEarlier; }
        }

        public string TextReturnDateEarlierError
        {
            get { return AppResource.ReturnDateEarlier; }
        }

        public string TextSelectRoomError
        {
            get { return AppResource.TextSelectRoomError; }
        }

        public string TextSelectRoomCountError
        {
            get { return AppResource.TextSelectRoomCountError; }
        }

        public DateTime DateCheckIn
        {
            get => _dateCheckIn;
            set => SetProperty(ref _dateCheckIn, value);
        }

        public DateTime DateCheckOut
        {
            get => _dateCheckOut;
            set => SetProperty(ref _dateCheckOut, value);
        }

        public DateTime MinDateCheckOut
        {
            get => _minDateCheckOut;
            set => SetProperty(ref _minDateCheckOut, value);
        }

        public DateTime MinDateCheckIn
        {
            get => _minDateCheckIn;
            set => SetProperty(ref _minDateCheckIn, value);
        }

        public DateTime MaxDateCheckOut
        {
            get => _maxDateCheckOut;
            set => SetProperty(ref _maxDateCheckOut, value);
        }

        public DateTime MaxDateCheckIn
        {
            get => _maxDateCheckIn;
            set => SetProperty(ref _maxDateCheckIn, value);
        }

        public int AdultsCount
        {
            get => _adultsCount;
            set => SetProperty(ref _adultsCount, value);
        }

        public int SeniorsCount
        {
            get => _seniorsCount;
            set => SetProperty(ref _seniorsCount, value);
        }

        public int ChildrenCount
        {
            get => _childrenCount;
            set => SetProperty(ref _childrenCount, value);
        }

        public int RoomsCount
        {
            get => _roomsCount;
            set => SetProperty(ref _roomsCount, value);
        }

        public string CityLocation
        {
            get => _cityLocation;
            // Unlike the other properties, this setter stores the value without SetProperty, so
            // changing it raises no PropertyChanged notification.
            set
            {
                if (_cityLocation != value)
                {
                    _cityLocation = value;
                }
            }
        }

        public City City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }
        
        public BaseHotelsQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
            // Worked seed, counting days from now as day 0: check-in is day 7, check-out day 8,
            // earliest check-in day 0, earliest check-out day 1 and latest check-in day 365. All
            // of them keep the current time of day.
            DateCheckIn = DateTimeHelper.Now().AddDays(7);
            DateCheckOut = DateCheckIn.AddDays(1);
            MinDateCheckIn = DateTimeHelper.Now().AddDays(0);
            MinDateCheckOut = MinDateCheckIn.AddDays(1);
            MaxDateCheckIn = DateTimeHelper.Now().AddDays(365);
            // These three clamps leave the seeded values untouched, since day 8 is after day 1 and
            // day 7 lies between day 0 and day 365. They only act if the values above fall outside
            // their bounds.
            if (MinDateCheckOut > DateCheckOut)
                DateCheckOut = MinDateCheckOut;
            if (MaxDateCheckIn < DateCheckIn)
                DateCheckIn = MaxDateCheckIn;
            if (MinDateCheckIn > DateCheckIn)
            {
                DateCheckIn = MinDateCheckIn.AddDays(7);

                // This is true whenever the new check-in carries a time of day; check-in is then
                // moved to midnight of the earliest check-in date plus seven days.
                if (DateCheckIn.Date.AddDays(0) < DateCheckIn)
                {
                    DateCheckIn = MinDateCheckIn.Date.AddDays(7);
                }
            }

            // Replaces the check-out bounds with midnight-based ones derived from the final
            // check-in. This overwrites the MinDateCheckOut set above and sets MaxDateCheckOut,
            // which nothing else in the constructor sets.
            UpdateReturnDate();
        }

        /// <summary>
        /// Listening to its own PropertyChanged is what keeps check-out in range after the user
        /// edits check-in. UnSubscribeEvents detaches the same handler.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            PropertyChanged += OnPropertyChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PropertyChanged -= OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only DateCheckIn triggers any work. A null PropertyName makes Equals throw; that, or
            // any failure inside UpdateReturnDate, is logged and not rethrown.
            try
            {
                if (args.PropertyName.Equals(nameof(DateCheckIn), StringComparison.InvariantCulture))
                {
                    UpdateReturnDate();
                }
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "BaseHotelsQueryViewModel OnPropertyChanged is failed", false);
            }
        }

        /// <summary>
        /// Limits check-out to the window from one to thirty days after the check-in date, counted
        /// from midnight, then pulls the current check-out into that window. Example: a check-in on
        /// day 7 at 10:00 gives a window from day 8 00:00 to day 37 00:00. A check-out on day 40
        /// becomes day 37 00:00, one on day 7 becomes day 8 00:00, and day 8 at 10:00 stays.
        /// Setting DateCheckOut here causes no loop, because the handler reacts only to
        /// DateCheckIn.
        /// </summary>
        public void UpdateReturnDate()
        {
            MinDateCheckOut = DateCheckIn.Date.AddDays(1);
            MaxDateCheckOut = DateCheckIn.Date.AddDays(30);
            if (MaxDateCheckOut < DateCheckOut)
            {
                DateCheckOut = MaxDateCheckOut;
            }
            if (MinDateCheckOut > DateCheckOut)
            {
                DateCheckOut = MinDateCheckOut;
            }
        }

        /// <summary>
        /// The order of the checks decides which error the user sees first: city, then dates, then
        /// passengers, then rooms. An empty result means every check passed.
        /// </summary>
        protected virtual string CheckFields()
        {
            var result = CheckCity();
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            result = CheckDate();

            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            result = CheckPassengers();

            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            result = CheckRooms();
            
            return string.IsNullOrEmpty(result) ? result : result;
        }

        /// <summary>
        /// Checks the selected City object, not the typed CityLocation text.
        /// </summary>
        public string CheckCity()
        {
            if (City == null)
            {
                return TextEnterCityError;
            }

            return string.Empty;
        }
        
        public string CheckDate()
        {
            // Compares with DateTime.Now rather than DateTimeHelper.Now and rounds the day
            // difference up, so a check-in less than a full day in the past still passes. A
            // check-in 0.5 days ago gives a ceiling of 0 and passes; one 1.2 days ago gives -1 and
            // fails. A check-out equal to check-in gives 0 and passes.
            var totalDaysCheckIn = (DateCheckIn - DateTime.Now).TotalDays;
            if (Math.Ceiling(totalDaysCheckIn) < 0)
            {
                return TextDepartureDateEarlierError;
            }
            var totalDaysCheckOut = (DateCheckOut - DateCheckIn).TotalDays;

            if (Math.Ceiling(totalDaysCheckOut) < 0)
            {
                return TextReturnDateEarlierError;
            }

            return string.Empty;
        }

        public string CheckPassengers()
        {
            // Children alone do not count; at least one adult or senior is required.
            if (AdultsCount == 0 && SeniorsCount == 0)
            {
                return TextSelectPassengerError;
            }

            return string.Empty;
        }

        public string CheckRooms()
        {
            // Requires at least one room and no more rooms than adults and seniors together;
            // children are not counted. For example, 2 adults, 1 senior and 4 rooms fail, while 3
            // rooms pass.
            if (RoomsCount == 0)
            {
                return TextSelectRoomError;
            }

            if (RoomsCount > AdultsCount + SeniorsCount)
            {
                return TextSelectRoomCountError;
            }

            return string.Empty;
        }

        protected HotelsQuery GetHotelsQuery()
        {
            // With no city selected the query carries id -1. The city name comes from the free
            // text in CityLocation.
            var cityId = City != null ? City.Id : -1;

            return new HotelsQuery
            {
                CityId = cityId,
                CityName = CityLocation,
                DateCheckIn = DateCheckIn,
                DateCheckOut = DateCheckOut,
                AdultsCount = AdultsCount,
                SeniorsCount = SeniorsCount,
                ChildrenCount = ChildrenCount,
                Rooms = RoomsCount
            };
        }

        protected bool LoadQuery()
        {
            // Returns false and leaves every field as it is when nothing is stored or the stored
            // query is not a HotelsQuery.
            if (!(_managerService.GetLastAnyQuery() is HotelsQuery query))
            {
                return false;
            }

            var cityStore = new CityStore();
            // The city is looked up again by id and its Address is replaced with the saved name.
            // When the id is not found, City becomes null and CheckCity will report it.
            var city = cityStore.GetCityById(query.CityId);
            if (city != null)
            {
                city.Address = query.CityName;
            }
            
            City = city;
            CityLocation = query.CityName;
            // Check-in is assigned before check-out. If the handler is subscribed, setting
            // DateCheckIn clamps the old check-out; the saved check-out assigned next then
            // replaces it and is not clamped again.
            DateCheckIn = query.DateCheckIn;
            DateCheckOut = query.DateCheckOut;
            RoomsCount = query.Rooms;
            AdultsCount = query.AdultsCount;
            SeniorsCount = query.SeniorsCount;
            ChildrenCount = query.ChildrenCount;
            return true;
        }
    }
}
