using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models.Flight.AirportModels
{
    [Table("Country")]
    public class Country
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// ISO 3166-1 alpha-2 code, e.g. "FR".
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
