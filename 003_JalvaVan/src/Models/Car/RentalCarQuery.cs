/*
 * Describes a rental car search query that is stored in a SQLite table and serialized to JSON, and
 * renders it as a one-line summary. ToString uses localized labels from AppResource, while
 * ToShortString uses fixed English labels. Both write dates as month/day/two-digit year and print
 * an empty string for a null location.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Text;
using JalvaVan.Resources.Language;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Models.Car
{
    [Table("RentalCarQuery")]
    public class RentalCarQuery : SearchQuery
    {
        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("pickUpDate")]
        public DateTime PickUpDate{ get; set; }

        [JsonProperty("returnDate")]
        public DateTime ReturnDate { get; set; }

        /// <summary>
        /// Unlike the other keys, this JSON key is capitalized, so incoming data must use exactly
        /// this casing when serialized back.
        /// </summary>
        [JsonProperty("IsOldAges")]
        public bool IsOldAges { get; set; }



        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            _sb.Append(Location ?? "");
            // Each part starts with a space, so the result reads location, then the pick-up date,
            // then the return date, all on one line.
            _sb.Append(" " + AppResource.PickUp + ": " + PickUpDate.ToString("MM/dd/yy"));
            _sb.Append(" " + AppResource.Return + ": " + ReturnDate.ToString("MM/dd/yy"));

            return _sb.ToString();
        }

        public string ToShortString()
        {
            StringBuilder _sb = new StringBuilder();
            _sb.Append(Location ?? "");
            _sb.Append(" Pick-up date: " + PickUpDate.ToString("MM/dd/yy"));
            _sb.Append(" Return date: " + ReturnDate.ToString("MM/dd/yy"));

            return _sb.ToString();
        }
    }
}
