/*
 * Runs a rental car search against an external HTTP API and turns its JSON reply into
 * RentalCarResult items. StartSearch keeps the caller's cancellation source in the
 * CancellationToken property, builds the request URL from the query, fetches and deserializes the
 * reply, then hands it to ParseResults. ParseResults reads that same property on every item, so a
 * cancel that arrives after the request ends the mapping early and returns the cars built so far.
 * Fetch and parse failures are logged and become null or a partial list rather than an exception.
 * The remaining interface members return fixed empty values.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.Models.RentalCar.ResponseObjects;
using JalvaVan.Services.DataStore.Base;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Payments.Kiwi.Model;
using MvvmCrossLib.Service;
using JalvaVan.Models.RentalCar;

namespace JalvaVan.Services.RentalCarSearchService
{
    public class HotwireRentalCarService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// Maps a car type name from the reply's metadata to an image file stem. Lookup uses the
        /// default comparer, so it is exact and case-sensitive, and a name not listed leaves
        /// ImageUrl unset.
        /// </summary>
        private Dictionary<string, string> _imageByType = new Dictionary<string, string>()
        {
            {"Economy", "econ"},
            {"Economy (Manual)", "econ"},
            {"Compact", "compact"},
            {"Compact (Manual)", "compact"},
            {"Compact Wagon", "Compact-Wagon-Auto-AC_CWAR"},
            {"Special Car", "Special"},
            {"Midsize", "Midsize"},
            {"Standard", "Standard"},
            {"Standard (Manual)", "Standard"},
            {"Full Size", "FullSize"},
            {"Midsize SUV", "Midsize_SUV"},
            {"Standard SUV", "Standard_SUV_correct"},
            {"Pickup Truck", "Pickup"},
            {"Minivan", "Minivan"},
            {"Convertible", "Convertible"},
            {"Premium", "Premium"},
            {"Luxury", "Luxury"},
            {"Full Size SUV", "FullSize_SUV"},
        };
        /// <summary>
        /// ParseResults appends the stem and ".png" to this base path.
        /// </summary>
        private string _imageUrl = "https://ak-secure.hotwirestatic.com/current/static/images/car/cartypes/181x82/US/";
        /// <summary>
        /// StartSearch assigns this and ParseResults reads it on each loop pass, so a later
        /// StartSearch replaces the source that a running parse loop checks.
        /// </summary>
        public CancellationTokenSource CancellationToken { get; set; }
        
        public bool IsGetUrlTicketBusy
        {
            get { return false; }
        } 

        /// <summary>
        /// baseQuery must be a RentalCarQuery: the as cast gives null otherwise, and GetUrlByQuery
        /// dereferences it.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, CancellationTokenSource cancellationTokenSource)
        {
            RentalCarQuery query = baseQuery as RentalCarQuery;
            List<RentalCarResult> results = new List<RentalCarResult>();
            CancellationToken = cancellationTokenSource;
            // A source that is already cancelled returns the empty list without sending any
            // request.
            if (!CancellationToken.IsCancellationRequested)
            {
                var url = GetUrlByQuery("http://api.hotwire.com/v1/search/car?format=json&", query);
                var carResponse = await SendRentalCarRequest(url);
                // A null reply comes from a failed request or a failed deserialize, and gives the
                // empty list.
                if (carResponse != null)
                    results = ParseResults(query, carResponse);
            }
            return results;
        }
        private string GetUrlByQuery(string baseUrl, RentalCarQuery query)
        {
            // The dates are formatted with the invariant culture as month/day/year with zero
            // padding. The times below use "HH:mm" in the current culture, for example 14:30 for
            // half past two in the afternoon.
            var usFormat = CultureInfo.InvariantCulture;
            string dateRent = query.PickUpDate.ToString("MM/dd/yyyy", usFormat);
            string dateReturn = query.ReturnDate.ToString("MM/dd/yyyy", usFormat);

            string timer = $"dest={query.Location}" + 
                          $"&currency={Settings.CurrentCurrency}" +
                          $"&startdate={dateRent}" +
                          $"&enddate={dateReturn}" +
                          $"&pickuptime={query.PickUpDate.ToString("HH:mm")}" +
                          $"&dropofftime={query.ReturnDate.ToString("HH:mm")}" +
                           "&limit=100";
            string url = baseUrl + "apikey=YOUR_HOTWIRE_API_KEY&" + timer;
            return url;
        }
        private async Task<HotwireRentalCarResponse> SendRentalCarRequest(string url)
        {
            try
            {
                var json = await GetAsync<string>(url);
                // Each "[]" becomes null before deserializing, so empty arrays reach the model as
                // null members. The replacement is textual, so it applies wherever those two
                // characters appear.
                json = json.Replace("[]", "null");
                return await DeserializeObjectAsync<HotwireRentalCarResponse>(json);            
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "HotwireRentalCarService SendHotelsRequest is failed");
                return null;
            }
        }
        /// <summary>
        /// Builds one RentalCarResult per reply item. Seating, model, class, image, transmission
        /// and air conditioning come from the metadata car type whose code matches the item.
        /// Location, link, price and currency come from the item itself.
        /// </summary>
        private List<RentalCarResult> ParseResults(RentalCarQuery query, HotwireRentalCarResponse response)
        {
            List<RentalCarResult> results = new List<RentalCarResult>();
            try
            {
                if (response == null)
                    return results;
                // A null Result collection throws inside the try, so the log entry and the empty
                // list follow.
                foreach (Result item in response.Result)
                {
                    // A cancel stops the loop and returns only the cars added so far.
                    if (CancellationToken.IsCancellationRequested)
                        break;
                    RentalCarResult rentalCar = new RentalCarResult();
                    var metaData = response.MetaData;
                    if (metaData != null)
                    {
                        var carMetaData = metaData.CarMetaData;

                        if (carMetaData != null)
                        {
                            // When several metadata types share the code, the first one is used.
                            // When none matches, the car keeps only the item-level fields.
                            IEnumerable<CarType> currentCarType = carMetaData.CarTypes.Where(ctype => ctype.CarTypeCode == item.CarTypeCode);
                            if (currentCarType != null && currentCarType.Count() > 0)
                            {
                                CarType carType = currentCarType.First();
                                
                                rentalCar.AdultsNumber = carType.TypicalSeating;
                                rentalCar.CarModel = carType.PossibleModels;
                                rentalCar.CarClass = carType.CarTypeName;
                                if (_imageByType.ContainsKey(carType.CarTypeName))
                                {
                                    var s = _imageByType[carType.CarTypeName];
                                    rentalCar.ImageUrl = _imageUrl + s + ".png";
                                }
                                // Splits on commas and keeps the spaces. "Automatic Transmission,
                                // Air Conditioning" gives "Automatic Transmission" and " Air
                                // Conditioning", so Transmission becomes "Automatic " with the
                                // trailing space.
                                List<string> features = new List<string>(carType.PossibleFeatures.Split(','));
                                IEnumerable<string> transmission = features.Where(feat => feat.ToLower().Contains("transmission"));
                                if (transmission != null && transmission.Count() > 0)
                                {
                                    rentalCar.Transmission = transmission.First().Replace("Transmission", "");
                                }
                                IEnumerable<string> airConditioning = features.Where(feat => feat.ToLower().Contains("conditioning"));
                                if (airConditioning != null && airConditioning.Count() > 0)
                                {
                                    // A matched feature is never empty, so this sets true whenever
                                    // a feature contains "conditioning". With no match the
                                    // property is left unchanged.
                                    rentalCar.ExistAirConditioning = !string.IsNullOrEmpty(airConditioning.First());
                                }
                            }
                        }
                    }
                    rentalCar.LocationDescription = item.LocationDescription;
                    rentalCar.RentalUrl = item.DeepLink;
                    // Parsed with the invariant culture, so "123.45" reads as 123.45. A null or
                    // malformed price throws to the catch below, which drops that item and every
                    // item after it.
                    rentalCar.Price = double.Parse(item.TotalPrice, CultureInfo.InvariantCulture);
                    rentalCar.CurrencyCode = item.CurrencyCode;
                    rentalCar.ServiceName = TypeServise.Hotwire;
                    results.Add(rentalCar);
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "HotwireRentalCarService ParseResults is failed");
            }
            return results;
        }

        public PaymentTicketData GetKiwiData(SearchResult result)
        {
            return null;
        }

        public Task<string> GetUrlTicket(SearchResult result)
        {
            return Task.FromResult(string.Empty);
        }

        public void ProcessingAfterSearch(IEnumerable results)
        {
        }
    }
}
