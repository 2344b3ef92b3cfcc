/*
 * Searches a hotel API by destination code and maps each returned deal to a HotelSearchResult. The
 * result's name is built from the deal's star rating and neighbourhood, and its photo is a generic
 * image chosen by star rating. StartSearch stores the cancellation source and builds the URL. The
 * body is fetched as a string, deserialized, parsed, and then passed to the app's server for
 * distances. The request, parsing and the distance update each log their own exceptions, so
 * failures end in an empty or partial list.
 */
namespace JalvaVan.Services.HotelsSearchServices
{
    using MvvmCrossLib.Service;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using JalvaVan.Helpers;
    using JalvaVan.Models.BaseSearchObject;
    using JalvaVan.Models.Hotels;
    using JalvaVan.Models.Hotels.ResponseObjects;
    using JalvaVan.Models.Response;
    using JalvaVan.Services.DataStore.Base;
    using JalvaVan.Services.DataStore.Hotels;
    using JalvaVan.Services.RequrestService;

    public class HotwireHotelService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// Its {0} takes the raw StarRating text, so all deals with the same rating share one
        /// image.
        /// </summary>
        private string _imageUrl = "https://ak-secure.hotwirestatic.com/current/static/images/hotel/experiments/NRP17/result-cards/lg-{0}-star-1.jpg";

        public System.Threading.CancellationTokenSource CancellationToken { get; set; }

        public bool IsGetUrlTicketBusy => false;

        /// <summary>
        /// Returns an empty list when cancellation was already requested or the response is null.
        /// Otherwise it parses the results, then updates distances on those same objects.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            List<HotelSearchResult> results = new List<HotelSearchResult>();
            HotelsQuery query = baseQuery as HotelsQuery;
            CancellationToken = cancellationTokenSource;
            if (!CancellationToken.IsCancellationRequested)
            {
                string url = GetUrlByQuery("http://api.hotwire.com/v1/search/hotel?format=json&", query);
                HotwireHotelResponse hotelResponse = await SendHotelRequest(url);
                if (hotelResponse != null)
                {
                    results = ParseResults(query, hotelResponse);

                    await UpdateDistance(results);
                }
            }
            return results;
        }

        /// <summary>
        /// Does the same server distance lookup as AviasalesHotelsService, but inside a catch. A
        /// returned HotelId with no matching result is logged here instead of propagating.
        /// </summary>
        private async Task UpdateDistance(List<HotelSearchResult> results)
        {
            try
            {
                List<int> hotelIds = results.Select(r => r.HotelId).ToList();
                var requestResult = await RequrestServerService.Instance.GetDistanceHotel<BaseServerResponce<List<HotelResultInfo>>>(hotelIds);
                if (requestResult == null || !requestResult.Success)
                {
                    return;
                }
                List<HotelResultInfo> infos = requestResult.Data;

                HotelResultStore hotelResultStory = new HotelResultStore();
                foreach (var info in infos)
                {
                    // Find result
                    var result = results.Where(r => r.HotelId == info.HotelId).First();
                    // Update result
                    hotelResultStory.UpdateResultDistance(result, info);
                }
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "HotwireHotelService UpdateDistance is failed");
            }
        }

        /// <summary>
        /// Dates use the month-first MM/dd/yyyy pattern in invariant culture. The adults field
        /// combines adults and seniors, and children are sent separately. Results are sorted by
        /// price and capped at 100.
        /// </summary>
        private string GetUrlByQuery(string baseUrl, HotelsQuery query)
        {
            var provider = CultureInfo.InvariantCulture;
            var dateCheckIn = query.DateCheckIn.ToString("MM/dd/yyyy", provider);
            var dateCheckOut = query.DateCheckOut.ToString("MM/dd/yyyy", provider);
            return
                baseUrl +
                "apikey=<HOTWIRE_API_KEY>&" +
                "dest=" + query.GetCityCode() + "&" +
                "startdate=" + dateCheckIn + "&" +
                "enddate=" + dateCheckOut + "&" +
                $"rooms={query.Rooms}&" +
                $"adults={query.AdultsCount + query.SeniorsCount}&" +
                $"children={query.ChildrenCount}&" +
                "sort=price&limit=100";
        }

        /// <summary>
        /// Reads the body as a string and deserializes it in a second step; any failure is logged
        /// and returns null.
        /// </summary>
        private async Task<HotwireHotelResponse> SendHotelRequest(string url)
        {
            try
            {
                string content = await GetAsync<string>(url);
                content.Replace("[]", "null");
                return await
                       DeserializeObjectAsync<HotwireHotelResponse>(content);
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "HotwireHotelService SendHotelsRequest is failed");
                return null;
            }
        }

        /// <summary>
        /// The try wraps the whole loop. An unparsable price or rating, or a deal whose
        /// neighbourhood id has no metadata entry, ends parsing. The items added so far are
        /// returned.
        /// </summary>
        private List<HotelSearchResult> ParseResults(HotelsQuery query, HotwireHotelResponse response)
        {
            List<HotelSearchResult> results = new List<HotelSearchResult>();
            try
            {
                foreach (var item in response.Result)
                {
                    if (CancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    var result = new HotelSearchResult();
                    string name = GetName(item, response);
                    result.Photo = GetPhotoUrl(item);
                    result.HotelName = name;
                    // TotalPrice arrives as text and is parsed with invariant culture. StarRating
                    // is truncated in the same way: "3.5" gives 3 stars.
                    result.Price = double.Parse(item.TotalPrice, CultureInfo.InvariantCulture);
                    result.QueryId = query.Id;
                    result.ServiceName = TypeServise.Hotwire;
                    result.Stars = (int)double.Parse(item.StarRating, CultureInfo.InvariantCulture);
                    result.CurrencyCode = Settings.CurrentCurrency;
                    // The response's DeepLink becomes the booking link.
                    result.Link = item.DeepLink;

                    Console.WriteLine(result.Photo);
                    results.Add(result);
                }
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "HotwireHotelService ParseResults is failed");
            }
            return results;
        }

        /// <summary>
        /// Joins the rating text and the neighbourhood name: "3.5" and "Downtown" give "3.5 star
        /// Downtown".
        /// </summary>
        private string GetName(Result item, HotwireHotelResponse response)
        {
            string neighborhood = GetNeighborhood(item, response).Name;
            return $"{item.StarRating}" + " star " + neighborhood;
        }

        /// <summary>
        /// Takes the first metadata neighbourhood whose Id matches the deal. With no match, First
        /// throws InvalidOperationException.
        /// </summary>
        private Neighborhood GetNeighborhood(Result item, HotwireHotelResponse response)
        {
            return response.MetaData.HotelMetaData.Neighborhoods.Where(n => n.Id == item.NeighborhoodId).First();
        }

        private string GetPhotoUrl(Result item)
        {
            return string.Format(_imageUrl, item.StarRating);
        }

        public MvvmCrossLib.Payments.Kiwi.Model.PaymentTicketData GetKiwiData(SearchResult result) => null;

        public Task<string> GetUrlTicket(SearchResult result) => Task.FromResult("");

        public void ProcessingAfterSearch(IEnumerable results)
        {

        }
    }
}
