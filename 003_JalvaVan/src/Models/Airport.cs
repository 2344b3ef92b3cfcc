using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models
{
    [Table("Airport")]
    public class Airport
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("idCity")]
        public int IdCity { get; set; }

        [JsonProperty("country_code"), Column("country_code")]
        public string CountryCode { get; set; }

        [JsonProperty("state_code"), Column("state_code")]
        public string StateCode { get; set; }

        /// <summary>
        /// Set by the code search only; not stored.
        /// </summary>
        [JsonProperty("foundByCode"), Ignore]
        public bool FoundByCode { get; set; }

        /// <summary>
        /// The same stored airport, so AirportStore's Union of code and name matches lists it once.
        /// </summary>
        public override bool Equals(object obj) => obj is Airport airport && airport.Id == Id;

        public override int GetHashCode() => Id;
    }
}
