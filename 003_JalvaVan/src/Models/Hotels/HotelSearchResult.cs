using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Resources.Language;

namespace JalvaVan.Models.Hotels
{
    /// <summary>
    /// One hotel offer; the hotel's details (place, distance, rating, photos) are in Info, stored
    /// apart in hotelResultInfo and linked by InfoId.
    /// </summary>
    public class HotelSearchResult : SearchResult
    {
        [JsonProperty("hotelId")]
        [Indexed]
        public int HotelId { get; set; }

        [JsonProperty("locationId")]
        public int LocationId { get; set; }

        [JsonProperty("hotelName")]
        public string HotelName { get; set; }

        [JsonProperty("stars")]
        public int Stars { get; set; }

        [JsonProperty("photo")]
        public string Photo { get; set; }

        [JsonProperty("link")]
        public string Link { get; set; }

        [JsonProperty("infoId")]
        public int InfoId { get; set; }

        /// <summary>
        /// Set once the full details were loaded from the server.
        /// </summary>
        [JsonProperty("isDetail")]
        public bool IsDetail { get; set; }

        [JsonProperty("info"), Ignore]
        public HotelResultInfo Info { get; set; }

        [Ignore, JsonIgnore]
        public bool IsNotDetail => !IsDetail;

        [Ignore, JsonIgnore]
        public double Distance => Info?.Distance ?? 0;

        [Ignore, JsonIgnore]
        public double Lat => Info?.Lat ?? 0;

        [Ignore, JsonIgnore]
        public double Lon => Info?.Lon ?? 0;

        [Ignore, JsonIgnore]
        public double Rating => Info?.Rating ?? 0;

        [Ignore, JsonIgnore]
        public string Address => Info?.Address;

        [Ignore, JsonIgnore]
        public int CntFloors => Info?.CntFloors ?? 0;

        [Ignore, JsonIgnore]
        public int CntRooms => Info?.CntRooms ?? 0;

        [Ignore, JsonIgnore]
        public string YearOpened => Info?.YearOpened;

        [Ignore, JsonIgnore]
        public string YearRenovated => Info?.YearRenovated;

        [Ignore, JsonIgnore]
        public string CheckIn => Info?.CheckIn;

        [Ignore, JsonIgnore]
        public string CheckOut => Info?.CheckOut;

        [Ignore, JsonIgnore]
        public List<string> Photos => Info?.Photos ?? new List<string>();

        [Ignore, JsonIgnore]
        public List<string> ShortFacilities => Info?.ShortFacilities ?? new List<string>();

        [Ignore, JsonIgnore]
        public string StarsText => Stars + " " + (Stars == 1 ? AppResource.Star : AppResource.Stars);

        [Ignore, JsonIgnore]
        public string DistanceText => Distance + " " + (Distance == 1 ? AppResource.Mile : AppResource.Miles);

        [Ignore, JsonIgnore]
        public string PinColor { get; set; }
    }
}
