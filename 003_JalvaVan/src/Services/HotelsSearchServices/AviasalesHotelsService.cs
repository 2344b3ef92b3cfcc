/*
 * Searches a hotel price cache endpoint and maps each cached hotel to a HotelSearchResult. Each
 * result gets a photo URL and a booking link built from the same query. StartSearch stores the
 * caller's cancellation source, builds and sends the query string, and parses the returned list.
 * It then asks the app's server for distances through UpdateDistance, which writes them into a
 * HotelResultStore. Request failures are logged and give an empty list; parsing and distance
 * updates have no catch of their own.
 */
namespace JalvaVan.Services.HotelsSearchServices
{
    using MvvmCross;
    using MvvmCrossLib.Helper.Logs;
    using MvvmCrossLib.Net.Cache;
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
    using JalvaVan.Models.Hotels.ResponseObjects;
    using JalvaVan.Models.Response;
    using JalvaVan.Services.DataStore.Base;
    using JalvaVan.Services.DataStore.Hotels;
    using JalvaVan.Services.RequrestService;

    public class AviasalesHotelsService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// Set by StartSearch before ParseResults reads it on each item.
        /// </summary>
        public System.Threading.CancellationTokenSource CancellationToken { get; set; }

        public bool IsGetUrlTicketBusy => false;

        /// <summary>
        /// Returns an empty list when cancellation was already requested or the request returned
        /// null. Distances are fetched only after parsing, and the same result objects are updated
        /// in place.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            List<HotelSearchResult> results = new List<HotelSearchResult>();
            HotelsQuery query = baseQuery as HotelsQuery;
            CancellationToken = cancellationTokenSource;
            if (!CancellationToken.IsCancellationRequested)
            {
                string url = GetUrlByQuery(query);
                List<AviasalesHotelsResponse> hotelResponse = await SendHotelsRequest(url);
                if (hotelResponse != null)
                {
                    results = ParseResults(query, hotelResponse);
                    await UpdateDistance(results);
                }
            }
            return results;
        }

        /// <summary>
        /// Sends every result's HotelId to the server in one call, and returns without changes on a
        /// null or unsuccessful reply.
        /// </summary>
        private async Task UpdateDistance(List<HotelSearchResult> results)
        {
            List<int> hotelIds = results.Select(r => r.HotelId).ToList();
            var requestResult = await RequrestServerService.Instance.GetDistanceHotel<BaseServerResponce<List<HotelResultInfo>>>(hotelIds);
            if (requestResult == null || !requestResult.Success)
            {
                return;
            }
            List<HotelResultInfo> infos = requestResult.Data;

            HotelResultStore hotelResultStory = new HotelResultStore();
            // Each returned info must match a result by HotelId, or First throws, and with no
            // catch here that exception reaches StartSearch's caller. If several results share an
            // id, only the first match is updated.
            foreach (var info in infos)
            {
                // Find result
                var result = results.Where(r => r.HotelId == info.HotelId).First();
                // Update result
                hotelResultStory.UpdateResultDistance(result, info);
            }

        }

        public void ProcessingAfterSearch(IEnumerable results)
        {

        }

        /// <summary>
        /// The adults field counts adults plus seniors, and children are sent separately. limit=100
        /// caps the hotel list, and dates use invariant yyyy-MM-dd.
        /// </summary>
        private string GetUrlByQuery(HotelsQuery query)
        {
            StringBuilder urlFields = new StringBuilder();
            urlFields.Append("location=" + query.GetCityCode());
            urlFields.Append($"&adults={query.AdultsCount + query.SeniorsCount}");
            urlFields.Append($"&children={query.ChildrenCount}");
            urlFields.Append("&currency=" + Settings.CurrentCurrency);
            urlFields.Append("&checkIn=" + query.DateCheckIn.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            urlFields.Append("&checkOut=" + query.DateCheckOut.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            urlFields.Append("&limit=100");
            return urlFields.ToString();
        }
        /// <summary>
        /// Prefixes the endpoint to the query string and deserializes a JSON array. Any exception
        /// is logged and returns null, which StartSearch treats as no results.
        /// </summary>
        private async Task<List<AviasalesHotelsResponse>> SendHotelsRequest(string urlFields)
        {
            try
            {
                string url = "http://engine.hotellook.com/api/v2/cache.json?" + urlFields;
                return await GetAsync<List<AviasalesHotelsResponse>>(url);
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "AviasalesHotelsService SendHotelsRequest is failed");
                return null;
            }
        }
        /// <summary>
        /// Maps each cached entry directly: PriceFrom becomes Price, and the currency comes from
        /// the setting, not the response. Cancellation breaks the loop and returns what was built
        /// so far.
        /// </summary>
        private List<HotelSearchResult> ParseResults(HotelsQuery query, List<AviasalesHotelsResponse> data)
        {
            List<HotelSearchResult> results = new List<HotelSearchResult>();
            foreach (var datum in data)
            {
                if (CancellationToken.IsCancellationRequested)
                {
                    break;
                }
                string urlFields = LinkUrlField(datum, query);
                var result = new HotelSearchResult();
                result.Photo = GetPhotoUrl(datum);
                result.HotelId = datum.HotelId;
                result.HotelName = datum.HotelName;
                result.Price = datum.PriceFrom;
                result.QueryId = query.Id;
                result.ServiceName = TypeServise.Aviasales;
                result.Stars = datum.Stars;
                result.LocationId = datum.LocationId;
                result.CurrencyCode = Settings.CurrentCurrency;
                result.Link = "https://search.hotellook.com/hotels?" + urlFields;

                Console.WriteLine(result.Photo);
                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// Builds the link query for one hotel. Children are appended only when above zero, so 2
        /// adults, 1 senior and no children end with adults=3.
        /// </summary>
        private string LinkUrlField(AviasalesHotelsResponse item, HotelsQuery query)
        {
            string urlFields = $"hotelId={item.HotelId}" +
                    "&currency=" + Settings.CurrentCurrency +
                    "&language=" + Settings.Language +
                    "&checkIn=" + query.DateCheckIn.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                    "&checkOut=" + query.DateCheckOut.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                    $"&adults={query.AdultsCount + query.SeniorsCount}";

            if (query.ChildrenCount > 0)
            {
                urlFields += $"&children={query.ChildrenCount}";
            }

            return urlFields;
        }

        /// <summary>
        /// Builds a fixed-size crop URL from the HotelId alone; nothing is downloaded here.
        /// </summary>
        private string GetPhotoUrl(AviasalesHotelsResponse hotel)
        {
            return string.Format("https://photo.hotellook.com/image_v2/crop/h{0}_1/432/220.auto", hotel.HotelId);
        }

        private async Task<string> GetHotelPhoto(AviasalesHotelsResponse hotel)
        {
            string pathPhoto = "";
            try
            {
                string url = GetPhotoUrl(hotel);
                pathPhoto = await Mvx.IoCProvider.Resolve<ICacheManager>().GetPathFileFromUrl(url, $"{hotel.HotelId}");
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "AviasalesHotelsService GetHotelPhoto is failed");
            }
            return pathPhoto;
        }

        /// <summary>
        /// Fixed ISearchService answers: no Kiwi payment data and an empty ticket URL.
        /// </summary>
        public MvvmCrossLib.Payments.Kiwi.Model.PaymentTicketData GetKiwiData(SearchResult result) => null;

        public Task<string> GetUrlTicket(SearchResult result) => Task.FromResult("");
    }
}
