/*
 * Searches hotel offers through the Amadeus API and turns them into HotelSearchResult items.
 * StartSearch stores the caller's cancellation source and builds the query string.
 * SendHotelRequest then fetches an OAuth client-credentials token and issues the offers GET with a
 * Bearer header. ParseResults maps each offer to a result and, through ParseHotelInfo, to a
 * HotelResultInfo that it writes to a HotelResultStore. Headers are instance state shared by both
 * requests, so each request clears them before setting its own. Network and parse failures are
 * logged and end as an empty or partial list.
 */
namespace JalvaVan.Services.HotelsSearchServices
{
    using MvvmCrossLib.Net.HttpClient;
    using MvvmCrossLib.Service;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using JalvaVan.Helpers;
    using JalvaVan.Models.BaseSearchObject;
    using JalvaVan.Models.Hotels;
    using JalvaVan.Models.Response;
    using JalvaVan.Services.DataStore.Base;
    using JalvaVan.Services.DataStore.Hotels;

    public class AmadeusHotelsService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// Invariant-culture pattern used for both stay dates, so the device culture cannot change
        /// the separators or the calendar.
        /// </summary>
        private const string FORMAT_DATE = "yyyy-MM-dd";
        /// <summary>
        /// Kilometres per mile; dividing a distance in km by this gives miles.
        /// </summary>
        private const double KM_TO_MILE = 1.609344;

        /// <summary>
        /// Set by StartSearch and read by ParseResults on each item, so it must be assigned before
        /// parsing runs.
        /// </summary>
        public System.Threading.CancellationTokenSource CancellationToken { get; set; }

        /// <summary>
        /// ISearchService members with fixed answers: this provider offers no ticket URL and no
        /// Kiwi payment data.
        /// </summary>
        public bool IsGetUrlTicketBusy => false;

        /// <summary>
        /// Requests an OAuth token with the client-credentials grant, sent as form-encoded fields.
        /// It never throws. On a null reply it returns an object whose Error is "Empty token
        /// request". On an exception it logs and copies the message into Error. AccessToken stays
        /// unset in both cases.
        /// </summary>
        private async Task<AmadeusAuthResponse> GetTokenAmadeus()
        {
            AmadeusAuthResponse amadeusTokenResponse = new AmadeusAuthResponse();
            try
            {
                List<HttpContent> headerParameters = new List<HttpContent>()
                {
                   new HttpContent("grant_type", "client_credentials"),
                   new HttpContent("client_id", "<AMADEUS_CLIENT_ID>"),
                   new HttpContent("client_secret", "<AMADEUS_CLIENT_SECRET>")
                };
                // Drops headers left from an earlier hotel request, such as an old Authorization
                // value, before the token POST.
                ClearHeader();
                var amadeusResponse = await PostAsync<AmadeusAuthResponse>("https://test.api.amadeus.com/v1/security/oauth2/token", headerParameters, false, "application/x-www-form-urlencoded");

                if (amadeusResponse != null)
                {
                    return amadeusResponse;
                }
                amadeusTokenResponse.Error = "Empty token request";
                return amadeusTokenResponse;
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "AmadeusService GetToken is failed");
                amadeusTokenResponse.Error = ex.Message;
                return amadeusTokenResponse;
            }
        }

        /// <summary>
        /// Returns an empty list if cancellation was already requested or no response arrived;
        /// otherwise it returns the parsed results. The as-cast yields null for any other
        /// SearchQuery type, which then fails in GetUrlByQuery.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            List<HotelSearchResult> results = new List<HotelSearchResult>();
            HotelsQuery query = baseQuery as HotelsQuery;
            CancellationToken = cancellationTokenSource;
            if (!CancellationToken.IsCancellationRequested)
            {
                string url = GetUrlByQuery("https://test.api.amadeus.com/v2/shopping/hotel-offers", query);
                var hotelResponse = await SendHotelRequest(url);
                if (hotelResponse != null)
                {
                    results = ParseResults(query, hotelResponse);
                }
            }
            return results;
        }

        /// <summary>
        /// Sends a single adults figure that adds adults, seniors and children, since no separate
        /// children field is sent: 2 adults, 1 senior and 1 child give adults=4. Currency comes
        /// from the app setting, and sort=NONE asks for no particular order.
        /// </summary>
        private string GetUrlByQuery(string baseUrl, HotelsQuery query)
        {
            StringBuilder urlFields = new StringBuilder();
            urlFields.Append("cityCode=" + query.City.Code);
            urlFields.Append("&checkInDate=" + query.DateCheckIn.ToString(FORMAT_DATE, CultureInfo.InvariantCulture));
            urlFields.Append("&checkOutDate=" + query.DateCheckOut.ToString(FORMAT_DATE, CultureInfo.InvariantCulture));
            urlFields.Append($"&roomQuantity={query.Rooms}");
            urlFields.Append($"&adults={query.AdultsCount + query.SeniorsCount + query.ChildrenCount}");
            urlFields.Append("&currency=" + Settings.CurrentCurrency);
            urlFields.Append("&sort=NONE");

            return baseUrl + "?" + urlFields.ToString();
        }

        /// <summary>
        /// Gets a fresh token on every search, then calls the offers endpoint. An empty AccessToken
        /// or a null body yields null, which StartSearch treats as no results. Exceptions are
        /// logged and also give null.
        /// </summary>
        private async Task<AmadeusHotelsResponse> SendHotelRequest(string url)
        {
            try
            {
                var authResponse = await GetTokenAmadeus();

                if (!string.IsNullOrEmpty(authResponse.AccessToken))
                {
                    // Resets the headers left by the token call, so only Accept and Authorization
                    // are sent.
                    ClearHeader();
                    AddRequestHeaderValue("Accept", "application/json, application/vnd.amadeus+json");
                    AddRequestHeaderValue("Authorization", "Bearer " + authResponse.AccessToken);

                    var amadeusResponse = await GetAsync<AmadeusHotelsResponse>(url);

                    if (amadeusResponse != null)
                    {
                        return amadeusResponse;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "AmadeusHotelsService SendHotelsRequest is failed");
                return null;
            }
        }

        /// <summary>
        /// One try wraps the whole loop. The first bad item stops parsing, and the results added
        /// before it are returned. A bad item is one with no offers, an unparsable price or rating,
        /// or no address line. Cancellation also ends the loop early with a partial list.
        /// </summary>
        private List<HotelSearchResult> ParseResults(HotelsQuery query, AmadeusHotelsResponse response)
        {
            List<HotelSearchResult> results = new List<HotelSearchResult>();
            try
            {
                HotelResultStore hotelResultStory = new HotelResultStore();
                foreach (var item in response.Data)
                {
                    if (CancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    var result = new HotelSearchResult();
                    // Only the first media entry is used; hotels without media keep the default
                    // Photo.
                    if (item.Hotel.Media != null && item.Hotel.Media.Count > 0)
                    {
                        result.Photo = item.Hotel.Media[0].Uri;
                    }
                    result.HotelId = item.Hotel.HotelId;
                    result.HotelName = item.Hotel.Name;
                    // Only the first offer is read. Its total is text parsed with invariant
                    // culture, so "123.45" gives 123.45 whatever the device locale.
                    result.Price = double.Parse(item.Offers[0].Price.Total, CultureInfo.InvariantCulture);
                    result.QueryId = query.Id;
                    result.ServiceName = TypeServise.Amadeus;
                    if (item.Hotel.Rating != null)
                    {
                        // The cast truncates a fractional rating: "4.5" becomes 4 stars.
                        result.Stars = (int)double.Parse(item.Hotel.Rating, CultureInfo.InvariantCulture);
                    }
                    result.CurrencyCode = item.Offers[0].Price.Currency;

                    HotelResultInfo info = ParseHotelInfo(item);
                    result.Info = info;

                    // The result is added before the store update. If UpdateResultInfo throws,
                    // this item is still returned, but the loop stops.
                    results.Add(result);
                    hotelResultStory.UpdateResultInfo(result, info);
                }
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "AmadeusHotelsService ParseResults is failed");
            }
            return results;
        }

        private HotelResultInfo ParseHotelInfo(AmadeusDatum item)
        {
            HotelResultInfo result = new HotelResultInfo();
            // The distance is kept as given unless its unit is "km" in any letter case; then it is
            // converted to miles. It is then floored to one decimal. For example, 5 km gives 5 /
            // 1.609344 = 3.1068; times 10 and floored that is 31, so 3.1.
            double distance = item.Hotel.HotelDistance.Distance;
            if (item.Hotel.HotelDistance.DistanceUnit.ToLower() == "km")
            {
                distance = item.Hotel.HotelDistance.Distance / KM_TO_MILE;
            }
            distance = Math.Floor(distance * 10) / 10;
            if (item.Hotel.Media != null && item.Hotel.Media.Count > 0)
            {
                result.Photos = new List<string> { item.Hotel.Media[0].Uri };
            }
            result.Distance = distance;
            result.Lat = item.Hotel.Latitude;
            result.Lon = item.Hotel.Longitude;
            // Only the first address line is kept. An empty Lines list throws, which ParseResults
            // catches.
            result.Address = item.Hotel.Address.Lines[0];
            result.HotelId = item.Hotel.HotelId;
            result.HotelName = item.Hotel.Name;
            result.IsFullInfo = true;
            if (item.Hotel.Rating != null)
            {
                // Rating and Stars both hold the truncated integer of the same rating text.
                result.Rating = (int)double.Parse(item.Hotel.Rating, CultureInfo.InvariantCulture);
                result.Stars = (int)double.Parse(item.Hotel.Rating, CultureInfo.InvariantCulture);
            }
            result.ShortFacilities = item.Hotel.Amenities;

            return result;
        }

        public MvvmCrossLib.Payments.Kiwi.Model.PaymentTicketData GetKiwiData(SearchResult result) => null;

        public Task<string> GetUrlTicket(SearchResult result) => Task.FromResult("");

        public void ProcessingAfterSearch(IEnumerable results)
        {
        }
    }
}
