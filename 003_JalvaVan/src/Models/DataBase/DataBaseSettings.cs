using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models.DataBase
{
    /// <summary>
    /// A named value about the database itself, e.g. "version".
    /// </summary>
    public class DataBaseSettings
    {
        [JsonProperty("name")]
        [PrimaryKey]
        public string Name { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
