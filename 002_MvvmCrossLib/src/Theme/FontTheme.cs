/*
 * Carries one font from theme JSON: a name, an integer size, and a bold flag read from the key
 * "isBold".
 */
using Newtonsoft.Json;

namespace MvvmCrossLib.Theme
{
    public class FontTheme
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Size")]
        public int Size { get; set; }

        [JsonProperty("isBold")]
        public bool IsBold { get; set; }

    }
}
