using Newtonsoft.Json;
using SQLite;
using JalvaVan.Services;

namespace JalvaVan.Models
{
    [Table("Airline")]
    public class Airline
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// IATA airline code, e.g. "LH".
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string AirlineName { get; set; }

        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// The airline's own booking site; results without a provider link open it.
        /// </summary>
        [JsonProperty("site")]
        public string Site { get; set; }

        /// <summary>
        /// A carrier is worth storing once it has both a code and a name.
        /// </summary>
        [Ignore, JsonIgnore]
        public bool IsValid => !string.IsNullOrEmpty(Code) && !string.IsNullOrEmpty(AirlineName);

        [Ignore, JsonIgnore]
        public string Name => string.IsNullOrEmpty(AirlineName) ? CompanyName : AirlineName;

        [Ignore, JsonIgnore]
        public string LogoIconUrl => string.IsNullOrEmpty(Code) ? null : string.Format(ApiEndpoints.LOGO_AIRLINE_URL, Code);
    }
}
