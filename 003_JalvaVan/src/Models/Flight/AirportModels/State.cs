using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models.Flight.AirportModels
{
    [Table("State")]
    public class State
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Full name as the geocoder gives it for the admin area, e.g. "California".
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
