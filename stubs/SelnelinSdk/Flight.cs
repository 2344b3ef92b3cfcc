// Stand-in for the SDK's Java class ru.selnelin.core.search.object.Flight: one flight of a segment:
// airports, local dates (yyyy-MM-dd) and times (HH:mm), duration and the stop before it in minutes,
// number and operating carrier.
using Android.StandIn;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/object/Flight")]
    public class Flight
    {
        [JsonProperty("departure")] private string _departure;
        [JsonProperty("arrival")] private string _arrival;
        [JsonProperty("departure_date")] private string _departureDate;
        [JsonProperty("departure_time")] private string _departureTime;
        [JsonProperty("arrival_date")] private string _arrivalDate;
        [JsonProperty("arrival_time")] private string _arrivalTime;
        [JsonProperty("duration")] private int _duration;
        [JsonProperty("delay")] private int _delay;
        [JsonProperty("number")] private string _number;
        [JsonProperty("operating_carrier")] private string _operatingCarrier;

        public string getDeparture() => _departure;
        public string getArrival() => _arrival;
        public string getDepartureDate() => _departureDate;
        public string getDepartureTime() => _departureTime;
        public string getArrivalDate() => _arrivalDate;
        public string getArrivalTime() => _arrivalTime;
        public int getDuration() => _duration;
        public int getDelay() => _delay;
        public string getNumber() => _number;
        public string getOperatingCarrier() => _operatingCarrier;
    }
}
