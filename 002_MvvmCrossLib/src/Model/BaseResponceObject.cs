/*
 * Wraps a JSON reply that has an "error" string and a "data" payload whose type is chosen by the
 * caller.
 */
using Newtonsoft.Json;

namespace MvvmCrossLib.Model
{
    public class BaseResponceObject<TObject>
    {
        [JsonProperty("error")] 
        public string Error { get; set; }
        
        [JsonProperty("data")]
        public TObject Data { get; set; }
    }
}
