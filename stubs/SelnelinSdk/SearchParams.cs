// Stand-in for the SDK's Java class ru.selnelin.core.search.params.SearchParams: a ticket search's
// segments, passengers and trip class, signed and sent to the SDK's server as its search form.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.StandIn;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/params/SearchParams")]
    public class SearchParams : ApiParams
    {
        private const string Attributes = "search[params_attributes]";

        private readonly List<string[]> _segments = new List<string[]>();
        private Passengers _passengers;
        private string _tripClass = "Y";
        private string _signature;

        /// <summary>One flight of the trip: origin and destination IATA codes and the date (yyyy-MM-dd).</summary>
        public void addSegment(string origin, string destination, string date) =>
            _segments.Add(new[] { origin, destination, date });

        public void setPassengers(Passengers passengers) => _passengers = passengers;

        public void setTripClass(string tripClass) => _tripClass = tripClass;

        /// <summary>Signs the search with the SDK's token, over the marker and every search field.</summary>
        public void setupSignature()
        {
            var config = SelnelinSDK.getInstance().Config;
            var text = config.SdkToken + ":" + string.Join(":", Fields(config.SdkId).Select(f => f.Value));
            _signature = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }

        /// <summary>The search form the SDK's server takes, with the partner's marker and the signature.</summary>
        internal List<KeyValuePair<string, string>> Form(string marker) =>
            Fields(marker).Append(new KeyValuePair<string, string>("signature", _signature)).ToList();

        private IEnumerable<KeyValuePair<string, string>> Fields(string marker)
        {
            KeyValuePair<string, string> Field(string name, object value) => new KeyValuePair<string, string>(Attributes + name, value.ToString());
            yield return Field("[markerWithSource]", marker);
            for (int i = 0; i < _segments.Count; i++)
            {
                yield return Field($"[segment_{i}][origin_iata]", _segments[i][0]);
                yield return Field($"[segment_{i}][destination_iata]", _segments[i][1]);
                yield return Field($"[segment_{i}][date]", _segments[i][2]);
            }
            yield return Field("[passengers][adults]", _passengers.Adults);
            yield return Field("[passengers][children]", _passengers.Children);
            yield return Field("[passengers][infants]", _passengers.Infants);
            yield return Field("[trip_class]", _tripClass);
        }
    }
}
