/*
 * Holds the state and rules shared by the rental-car search forms: location, pickup and return
 * dates and times, the driver-age flag and the picker bounds, with change notifications raised
 * through SetProperty. The constructor seeds a pickup one week ahead and a one-day rental, and
 * UpdateReturnDate keeps the return date inside bounds derived from the pickup date. CheckFields
 * validates the city and then the dates, returning the first error text or an empty string, and
 * derived forms extend it. GetRentalCarQuery merges each date with its separate time-of-day value
 * into the query the derived view models send on.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.Car;

using JalvaVan.Services.DataStore.Cars;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Resources.Language;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.ViewModels.RentalCar
{
    public class RentalCarBaseQueryViewModel<T> : BaseViewModel<T> where T : class
    {
        /// <summary>
        /// Delay in milliseconds before a cleared OriginAirportTmp also clears
        /// OriginAirportAutofilledFormatted.
        /// </summary>
        private const int TASK_DELAY = 250;

        private string _locationAirport;
        private bool _isCheckOldAges = true;
        private DateTime _pickUpDate = DateTime.Now;
        private DateTime _returnDate = DateTime.Now;
        private DateTime _minDatePickUp;
        private DateTime _minDateReturn;
        private DateTime _maxDatePickUp;
        private DateTime _maxDateReturn;
        /// <summary>
        /// Only the hour, minute and second are read, so both times default to 14:00 whatever date
        /// is stored.
        /// </summary>
        private DateTime _pickUpTime = new DateTime(2018, 11, 20, 14, 0, 0);
        private DateTime _returnTime = new DateTime(2018, 11, 20, 14, 0, 0);
        private string _originAirportTmp;
        private string _originAirport;
        private string _codeOriginAirport;


        #region Text view
        public string TextTitleCar => AppResource.RentalCarTitle;
        public string LocationText => AppResource.Location;
        public string TextPickUp => AppResource.PickUp;
        public string TextReturnDate => AppResource.Return;
        public string TextEnterCityError => AppResource.TextEnterCityError;
        public string TextDepartureDateEarlierError => AppResource.DepartureDateEarlier;
        public string TextReturnDateEarlierError => AppResource.ReturnDateEarlier;
        public string TextSearchButton => AppResource.SearchNow;
        public string TextDriverAge => AppResource.TextDriverAge;
        
        public string TextSearchButtonWithoutSpace => AppResource.SearchNow??"";
        #endregion

        /// <summary>
        /// The text last filled in automatically; OriginAirportTmp compares against it to tell
        /// autofill from typing.
        /// </summary>
        public string OriginAirportAutofilledFormatted { get; set; } = string.Empty;

        public string LocationAirport
        {
            get => _locationAirport;
            set => SetProperty(ref _locationAirport, value);
        }

        public bool IsCheckOldAges
        {
            get => _isCheckOldAges;
            set => SetProperty(ref _isCheckOldAges, value);
        }

        public DateTime PickUpDate
        {
            get => _pickUpDate;
            set => SetProperty(ref _pickUpDate, value);
        }

        public DateTime ReturnDate
        {
            get => _returnDate;
            set => SetProperty(ref _returnDate, value);
        }

        public DateTime MinDatePickUp
        {
            get => _minDatePickUp;
            set => SetProperty(ref _minDatePickUp, value);
        }

        public DateTime MinDateReturn
        {
            get => _minDateReturn;
            set => SetProperty(ref _minDateReturn, value);
        }

        public DateTime MaxDatePickUp
        {
            get => _maxDatePickUp;
            set => SetProperty(ref _maxDatePickUp, value);
        }

        public DateTime MaxDateReturn
        {
            get => _maxDateReturn;
            set => SetProperty(ref _maxDateReturn, value);
        }

        public DateTime PickUpTime
        {
            get => _pickUpTime;
            set => SetProperty(ref _pickUpTime, value);
        }

        public DateTime ReturnTime
        {
            get => _returnTime;
            set => SetProperty(ref _returnTime, value);
        }

        public string OriginAirportTmp
        {
            get => _originAirportTmp;
            set
            {
                SetProperty(ref _originAirportTmp, value);

                // The reset runs on a background task that is not awaited, but the check below
                // does not depend on it because empty text always passes.
                if (string.IsNullOrEmpty(_originAirportTmp))
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(TASK_DELAY);
                        OriginAirportAutofilledFormatted = String.Empty;
                    });
                }

                // Typed text is copied into OriginAirport, but text equal to the autofilled value
                // is not, so an autofill leaves OriginAirport as it was set elsewhere; empty text
                // is always copied.
                if (_originAirportTmp != OriginAirportAutofilledFormatted || string.IsNullOrEmpty(_originAirportTmp))
                {
                    OriginAirport = _originAirportTmp;
                }
            }
        }

        public string OriginAirport
        {
            get => _originAirport;
            set => SetProperty(ref _originAirport, value);
        }

        public string CodeOriginAirport
        {
            get => _codeOriginAirport;
            set
            {
                // Assigned directly, so a change event is raised even when the value is the same,
                // unlike the SetProperty-backed properties.
                _codeOriginAirport = value;
                RaisePropertyChanged(() => CodeOriginAirport);
            }
        }

        public RentalCarBaseQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService)
            : base(logger, navigationService)
        {
            // Defaults: pickup 7 days from now and return one day after that; pickup is allowed
            // from now up to 365 days ahead.
            PickUpDate = DateTimeHelper.Now().AddDays(7);
            ReturnDate = PickUpDate.AddDays(1);

            MinDatePickUp = DateTimeHelper.Now().AddDays(0);
            MinDateReturn = MinDatePickUp.AddDays(1);

            MaxDatePickUp = DateTimeHelper.Now().AddDays(365);

            // These clamps change the defaults only when the bounds disagree with them, for
            // example if MaxDatePickUp were earlier than PickUpDate.
            if (MinDateReturn > ReturnDate)
            {
                ReturnDate = MinDateReturn;
            }

            if (MaxDatePickUp < PickUpDate)
            {
                PickUpDate = MaxDatePickUp;
            }

            // A pickup before the minimum is reset to a week after the minimum, and then to
            // midnight of that day if it carries a time of day.
            if (MinDatePickUp > PickUpDate)
            {
                PickUpDate = MinDatePickUp.AddDays(7);
                if (PickUpDate.Date.AddDays(0) < PickUpDate)
                {
                    PickUpDate = MinDatePickUp.Date.AddDays(7);
                }
            }

            // Sets the return bounds from the final pickup date.
            UpdateReturnDate();
        }

        public void UpdateReturnDate()
        {
            // The minimum return is midnight of the day after pickup: a pickup on day D at 14:30
            // gives D+1 at 00:00, and a ReturnDate of D at 18:00 is raised to it. The maximum is a
            // rolling 365 days from the current clock.
            MinDateReturn = PickUpDate.Date.AddDays(1);
            MaxDateReturn = DateTime.Now.AddDays(365);

            if (MaxDateReturn < ReturnDate)
            {
                ReturnDate = MaxDateReturn;
            }

            if (MinDateReturn > ReturnDate)
            {
                ReturnDate = MinDateReturn;
            }
        }

        /// <summary>
        /// The city is checked before the dates; an empty string means valid, and overrides add
        /// their own checks after this.
        /// </summary>
        protected virtual string CheckFields()
        {
            var message = CheckCity();
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }

            message = CheckDate();

            return message;
        }

        private string CheckCity()
        {
            if (string.IsNullOrEmpty(LocationAirport))
            {
                return TextEnterCityError;
            }

            return string.Empty;
        }

        private string CheckDate()
        {
            // Ceiling rounds negative fractions toward zero: a pickup 3 hours ago gives
            // ceiling(-0.125) = 0 and passes, while one 30 hours ago gives ceiling(-1.25) = -1 and
            // fails. Only pickups at least a full day in the past are rejected.
            var daysDiff = (int)Math.Ceiling((PickUpDate - DateTime.Now).TotalDays);

            if (daysDiff < 0)
            {
                return TextDepartureDateEarlierError;
            }

            // The same rule applies between the two dates: a return 20 hours before pickup still
            // passes, while a return 24 hours or more before it fails.
            daysDiff = (int)Math.Ceiling((ReturnDate - PickUpDate).TotalDays);
            if (daysDiff < 0)
            {
                return TextReturnDateEarlierError;
            }

            return string.Empty;
        }


        protected RentalCarQuery GetRentalCarQuery()
        {
            // The date comes from PickUpDate and the time of day from PickUpTime, with
            // milliseconds dropped; for example, date D and time 14:00 give D at 14:00:00.
            var timeOfPickUp = new DateTime(PickUpDate.Year, PickUpDate.Month, PickUpDate.Day,
                                            PickUpTime.Hour, PickUpTime.Minute, PickUpTime.Second);

            var timeofReturn = new DateTime(ReturnDate.Year, ReturnDate.Month, ReturnDate.Day,
                                              ReturnTime.Hour, ReturnTime.Minute, ReturnTime.Second);

            return new RentalCarQuery
            {
                Location = LocationAirport,
                PickUpDate = timeOfPickUp,
                ReturnDate = timeofReturn,
                IsOldAges = IsCheckOldAges
            };
        }
    }
}
