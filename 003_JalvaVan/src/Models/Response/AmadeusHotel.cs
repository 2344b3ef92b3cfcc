/*
 * One hotel from an Amadeus hotel search, mapped by Newtonsoft.Json: its id, name, rating text,
 * coordinates, HotelDistance, address, amenity names and media entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusHotel
    {
        /// <summary>
        /// Declared as an int, so a hotelId that is neither a whole number nor numeric text makes
        /// deserialization throw.
        /// </summary>
        [JsonProperty("hotelId")]
        public int HotelId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Star rating as text, e.g. "4".
        /// </summary>
        [JsonProperty("rating")]
        public string Rating { get; set; }

        /// <summary>
        /// Latitude and Longitude default to 0 when the JSON omits them, and 0,0 is a real point,
        /// not a marker for a missing value.
        /// </summary>
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("hotelDistance")]
        public AmadeusHotelDistance HotelDistance { get; set; }

        [JsonProperty("address")]
        public AmadeusAddress Address { get; set; }

        [JsonProperty("amenities")]
        public List<string> Amenities { get; set; }

        [JsonProperty("media")]
        public List<AmadeusMedia> Media { get; set; }
    }
}
