/*
 * Holds device, screen and application facts, and the memory figures, in one object. ToJsonString
 * turns it into JSON whose keys are the snake_case names in the JsonProperty attributes, not the
 * C# property names. Every property is a plain get/set with no checks, so whatever fills the
 * object decides the values, including null strings and zero numbers.
 */
using Newtonsoft.Json;

namespace MvvmCrossLib.Helper
{
    public class DeviceInfo
    {
        #region "Telephone"

        /// <summary>
        /// Serialized as "identifier"; the class never fills or validates it.
        /// </summary>
        [JsonProperty("identifier")]
        public string Identifier { get; set; }

        [JsonProperty("manufacturer")]
        public string Manufacturer { get; set; }

        [JsonProperty("os_version")]
        public string OsVersion { get; set; }

        [JsonProperty("device_name")]
        public string DeviceName { get; set; }

        [JsonProperty("hardware")]
        public string Hardware { get; set; }

        [JsonProperty("device_idiom")]
        public string DeviceIdiom { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("operator")]
        public string Operator { get; set; }

        [JsonProperty("phone_type")]
        public string PhoneType { get; set; }

        [JsonProperty("software_version")]
        public string SoftwareVersion { get; set; }

        #endregion

        #region "Screen"

        /// <summary>
        /// Screen sizes, pixel counts, DPI and scale are all doubles, so fractional values pass
        /// through to JSON unchanged.
        /// </summary>
        [JsonProperty("diagonal_inches")]
        public double DiagonalInches { get; set; }

        [JsonProperty("screen_width")]
        public double ScreenWidth { get; set; }

        [JsonProperty("screen_height")]
        public double ScreenHeight { get; set; }

        [JsonProperty("width_inches")]
        public double WidthInches { get; set; }

        [JsonProperty("height_inches")]
        public double HeightInches { get; set; }

        [JsonProperty("width_pixels")]
        public double WidthPixels { get; set; }

        [JsonProperty("height_pixels")]
        public double HeightPixels { get; set; }        
        
        [JsonProperty("xdpi")]
        public double XDpi { get; set; }    
        
        [JsonProperty("ydpi")]
        public double YDpi { get; set; }      
        
        [JsonProperty("scale")]
        public double Scale { get; set; }     
        
        /// <summary>
        /// Orientation is kept as free text, not an enum, so any string the caller sets is sent as
        /// is.
        /// </summary>
        [JsonProperty("orientation")]
        public string Orientation { get; set; }

        #endregion

        #region "Aplication"

        [JsonProperty("time_zone")]
        public string TimeZone { get; set; }

        /// <summary>
        /// The memory figures are longs, so values above the int range still serialize exactly.
        /// </summary>
        [JsonProperty("total_device_memory")]
        public long TotalDeviceMemory { get; set; }

        [JsonProperty("total_app_memory")]
        public long TotalAppMemory { get; set; }

        [JsonProperty("free_app_memory")]
        public long FreeAppMemory { get; set; }

        [JsonProperty("max_app_memory")]
        public long MaxAppMemory { get; set; }

        #endregion

        /// <summary>
        /// Uses Newtonsoft's default settings, so null strings are written as JSON null and not
        /// left out.
        /// </summary>
        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
