/*
 * Backs the detail screen for one hotel search result. Prepare unpacks the passed
 * SearchResultWithQuery into Hotel and Query, sets the title and starts a background task that
 * downloads each photo URL into a local cached file and appends the file path to Photos while
 * IsLoadPhoto is true. ViewDisappeared cancels that task's token, which the loop checks before
 * each photo. The text properties build display strings from Hotel and Query with localized
 * labels, and they dereference Hotel, so Prepare must have succeeded first. The visit-site command
 * opens the hotel link in a browser and ShowMapExecute navigates to a map centred on the hotel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Net.Cache;
using JalvaVan.Enums;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Map;
using JalvaVan.Models.Hotels;
using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels.Hotels
{
    public class ResultDetailHotelsViewModel : BaseOpenBrowserViewModel<SearchResultWithQuery>
    {
        /// <summary>
        /// A new source is created per DownloadPhoto call; its token is checked between photos and
        /// also passed to Task.Run, which only skips starting the task if already cancelled.
        /// </summary>
        private CancellationTokenSource _cancellationToken;
        private Task _downloadTask;
        private bool _isLoadPhoto;

        public HotelSearchResult Hotel { get; set; }
        public HotelsQuery Query { get; set; }
        /// <summary>
        /// Raising PropertyChanged lets a bound view show or hide a loading indicator as the
        /// download task flips this flag.
        /// </summary>
        public bool IsLoadPhoto { get => _isLoadPhoto; set
            {
                _isLoadPhoto = value;
                RaisePropertyChanged(() =>IsLoadPhoto);
            } }

        
        public string HotelName => Hotel.HotelName;
        public string HotelStarts => Hotel.StarsText;
        public int HotelStart => Hotel.Stars;
        /// <summary>
        /// Joins the short check-in and check-out dates with a hyphen, then a comma and the
        /// passengers text.
        /// </summary>
        public string HotelDateAndGuest => GetDateFormat(Query) + ", " + Query.GetPassengersFormatText();
        public string PriceText => AppResource.Price;
        public string TextVisitSite => AppResource.TextVisitSite;
        public string TextDescriptions => AppResource.TextDescriptions;
        public string TextLocation => AppResource.TextLocation;
        public string TextAmenities => AppResource.TextAmenities;
        public string GuestRatingText => AppResource.TextGuestRating;
        public string HotelPrice => Hotel.PriceFormat;
        public string HotelAdress => Hotel.Address;
        public List<string> Photos { get => _photos; set => _photos = value; }

        public double HotelRating => Hotel.Rating;
        /// <summary>
        /// Adds a line only for values that are present: empty address, zero distance, floors or
        /// rooms, and a year of "0" are skipped; if no line was added the localized no-description
        /// text is returned.
        /// </summary>
        public string HotelDescription
        {
            get
            {
                var builder = new StringBuilder();
                if (!string.IsNullOrEmpty(Hotel.Address))
                {
                    builder.AppendLine(AppResource.Address + ": " + Hotel.Address);
                }
                
                if (Hotel.Distance > 0)
                {
                    builder.AppendLine(string.Format("{0}: {1}", AppResource.DistanceCenterCity, Hotel.Distance));
                }
                
                if (Hotel.CntFloors > 0)
                {
                    builder.AppendLine(string.Format("{0}: {1}", AppResource.NumberFloors, Hotel.CntFloors));
                }

                if (Hotel.CntRooms > 0)
                {
                    builder.AppendLine(string.Format("{0}: {1}", AppResource.NumberRooms, Hotel.CntRooms));
                }

                if (!string.IsNullOrEmpty(Hotel.YearOpened) && !Hotel.YearOpened.Equals("0"))
                {
                    builder.AppendLine(AppResource.YearOpened + ": " + Hotel.YearOpened);
                }

                if (!string.IsNullOrEmpty(Hotel.YearRenovated) && !Hotel.YearRenovated.Equals("0"))
                {
                    builder.AppendLine(AppResource.YearRenovated + ": " + Hotel.YearRenovated);
                }
                
                // Check-in and check-out share one line when both exist; otherwise whichever
                // exists gets its own line.
                if (!string.IsNullOrEmpty(Hotel.CheckIn))
                {
                    if (!string.IsNullOrEmpty(Hotel.CheckOut))
                    {
                        builder.AppendLine(AppResource.TextCheckIn + " " + ParseTimeFormat(Hotel.CheckIn) + ", " + AppResource.TextCheckOut + " " + ParseTimeFormat(Hotel.CheckOut));
                    }
                    else
                    {
                        builder.AppendLine(AppResource.TextCheckIn + " " + ParseTimeFormat(Hotel.CheckIn));
                    }
                }
                else if (!string.IsNullOrEmpty(Hotel.CheckOut))
                {
                    builder.AppendLine(AppResource.TextCheckOut + " " + ParseTimeFormat(Hotel.CheckOut));
                }

                
                var result = builder.ToString();
                if (string.IsNullOrEmpty(result))
                {
                    result = AppResource.NoDescriptionOfHotel;
                }
                return result;

            }
        }
        
        /// <summary>
        /// Lays ShortFacilities out two per line with the first left-aligned in a 30-character
        /// column; an odd count leaves the last line's second slot empty, e.g. 3 items give 2
        /// lines.
        /// </summary>
        public string HotelAmenities
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                var count = Hotel.ShortFacilities.Count;
                for (int i = 0; i < count; i += 2)
                {
                    var s1 = Hotel.ShortFacilities[i];
                    var s2 = "";
                    if (i + 1 < count)
                    {
                        s2 = Hotel.ShortFacilities[i + 1];
                    }

                    sb.AppendFormat("{0,-30}{1:-20}{2}", s1, s2, Environment.NewLine);
                }

                return sb.ToString();
            }
        }
        
        private List<string> _photos = new List<string>();

        public string HotelImage => Hotel.Photo;
       

        private ICommand _visitSiteCommand;

        public ICommand VisitSiteCommand
        {
            get
            {
                // Created on first access and cached, so bindings get the same command instance.
                _visitSiteCommand = _visitSiteCommand ?? new MvxCommand(VisitSiteExecute);
                return _visitSiteCommand;
            }
        }
        
        private void VisitSiteExecute()
        {
            OpenResultInBrowser(Hotel.Link);
        }

        public void ShowMapExecute()
        {
            var item = new MapItem()
            {
                Name = Hotel.HotelName,
                Lat = Hotel.Lat,
                Lon = Hotel.Lon
            };

            // Only name and coordinates are passed to the map screen.
            ShowViewModel<MapViewModel, MapItem>(item);
        }

        public ResultDetailHotelsViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        /// <summary>
        /// A null or wrongly typed parameter throws inside the try, is logged, and leaves no
        /// download started.
        /// </summary>
        public override void Prepare(SearchResultWithQuery parameter)
        {
            try
            {
                var item = (SearchResultWithQuery) parameter;
                Hotel = (HotelSearchResult) item.Result;
                Query = (HotelsQuery) item.Query;
                Title = Hotel.HotelName;
                DownloadPhoto();
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "ResultDetailHotelsViewModel Prepare is failed");
            }
        }

        private void DownloadPhoto()
        {
            if (_cancellationToken != null)
            {
                _cancellationToken = null;
            }
            _cancellationToken = new CancellationTokenSource();
            _downloadTask = Task.Run(async () =>
            {
                try
                {
                    IsLoadPhoto = true;
                    var index = 0;
                    foreach (var urlPhoto in Hotel.Photos)
                    {
                        // Checked before each photo only, so a download already awaited still
                        // completes and is added.
                        if (_cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }
                        try
                        {
                            // The cache key is HotelId followed by the photo index, e.g. hotel
                            // "A12" photo 0 gives "A120"; a failed photo is logged and skipped,
                            // and the index still advances so keys stay tied to photo positions.
                            var file = await Mvx.IoCProvider.Resolve<ICacheManager>().GetPathFileFromUrl(urlPhoto, Hotel.HotelId + index.ToString());
                            Photos.Add(file);
                        }
                        catch (Exception e)
                        {
                            Logs.LogEx(e, "DownloadPhoto file:"+urlPhoto + " is failed");
                        }
                        
                        index++;
                    }

                    IsLoadPhoto = false;
                    // Fired once the loop ends, whether it finished or stopped on cancellation.
                    SafePartnerEventFirer.Instance.RaiseEvent("hotel_load_photo_finish");
                }
                catch (Exception e)
                {
                    Logs.LogEx(e, "DownloadPhoto is failed");
                }
            }, _cancellationToken.Token);

        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            // Signals the loop to stop at its next check; the task itself is not awaited.
            _cancellationToken.Cancel();
            _downloadTask = null;
        }

        private string GetDateFormat(HotelsQuery query)
        {
            // Only the date part of each query date is formatted.
            var startDate = GetVeryShortDateFormat(query.DateCheckIn.Date);
            var endDate = GetVeryShortDateFormat(query.DateCheckOut.Date);
            return startDate + "-" + endDate;
        }

        private string ParseTimeFormat(string time)
        {
            // Parses with the invariant culture, e.g. "14:00", then renders with the app's time
            // format; an unparsable value throws out of the HotelDescription getter.
            var result = DateTime.Parse(time, CultureInfo.InvariantCulture);
            return GetTimeFormat(result);
        }


    }
}
