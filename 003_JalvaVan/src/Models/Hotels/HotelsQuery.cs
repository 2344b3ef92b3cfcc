using System;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Models.Map;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.AirportDataStore;

namespace JalvaVan.Models.Hotels
{
    /// <summary>
    /// A hotel search in one city; City is read from the city table by CityId when first used.
    /// </summary>
    public class HotelsQuery : SearchQuery
    {
        private City _city;

        [JsonProperty("cityId")]
        public int CityId { get; set; }

        /// <summary>
        /// The location as the user entered or picked it.
        /// </summary>
        [JsonProperty("cityName")]
        public string CityName { get; set; }

        [JsonProperty("dateCheckIn")]
        public DateTime DateCheckIn { get; set; }

        [JsonProperty("dateCheckOut")]
        public DateTime DateCheckOut { get; set; }

        [JsonProperty("rooms")]
        public int Rooms { get; set; }

        [Ignore, JsonIgnore]
        public City City => _city ?? (_city = new CityStore().GetCityById(CityId));

        [Ignore, JsonIgnore]
        public MapItem MapPoint { get; set; }

        public string GetCityCode()
        {
            return City?.Code;
        }

        public string GetPassengersFormatText()
        {
            var count = AdultsCount + SeniorsCount + ChildrenCount;
            return count + " " + (count == 1 ? AppResource.TextGuest : AppResource.TextGuests);
        }
    }
}
