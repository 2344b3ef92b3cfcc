using Newtonsoft.Json;

namespace JalvaVan.Models.Hotels.ResponseObjects
{
    public class Neighborhood
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }
    }
}
