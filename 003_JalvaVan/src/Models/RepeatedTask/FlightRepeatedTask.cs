/*
 * Specializes the repeated search task for flights. The default constructor tags SearchPluginType
 * as the flight plugin. The copy constructor lifts a base RepeatedTask, including its unpersisted
 * Query, into this subtype. Display properties cast Query to FlightRepeatedQuery, so that query
 * must be attached before they are read. BestPriceResult reads the stored best result JSON, and
 * IsExistResults counts stored flight results for the query.
 */
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Enums;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Models.RepeatedTask
{
    public class FlightRepeatedTask : RepeatedTask
    {
        public FlightRepeatedTask()
        {
            SearchPluginType = (int)PluginTypes.FLIGHT;
        }

        /// <summary>
        /// The copy constructor takes every persisted field plus Query from the source. The
        /// implicit base constructor runs first and sets AlarmPeriodSecond from settings, then this
        /// copy overwrites it with the source task's value.
        /// </summary>
        public FlightRepeatedTask(RepeatedTask task)
        {
            this.Id = task.Id;
            this.QueryId = task.QueryId;
            this.StartDateTime = task.StartDateTime;
            this.EndDateTime = task.EndDateTime;
            this.LastResultFoundDate = task.LastResultFoundDate;
            this.AlarmPeriodSecond = task.AlarmPeriodSecond;
            this.Enable = task.Enable;
            this.Started = task.Started;
            this.Ended = task.Ended;
            this.IsFoundResult = task.IsFoundResult;
            this.BestResult = task.BestResult;
            this.SearchPluginType = task.SearchPluginType;

            this.Query = task.Query;
        }

        public override string BestPriceResult()
        {
            if(string.IsNullOrEmpty(BestResult))
            {
                return "";
            }

            // BestResult holds a FlightSearchResult as JSON, and the method returns only its
            // PriceFormat. An empty or null BestResult returns an empty string before any parsing
            // happens.
            FlightSearchResult result = Newtonsoft.Json.JsonConvert.DeserializeObject<FlightSearchResult>(BestResult);
            return result.PriceFormat;
        }

        [Ignore, JsonIgnore]
        public string  TripAirportInfo
        {
            get
            {
                // Query must be a FlightRepeatedQuery. Any other SearchQuery type makes the cast
                // throw, and a null Query makes the method call throw.
                FlightRepeatedQuery _query = (FlightRepeatedQuery)Query;
                return _query.TripAirportInfo();
            }
        }

        [Ignore, JsonIgnore]
        public string CabinClass
        {
            get
            {
                FlightRepeatedQuery _query = (FlightRepeatedQuery)Query;
                return _query.GetFlightClass();
            }
        }

        [Ignore, JsonIgnore]
        public string LimitPrice
        {
            get
            {
                FlightRepeatedQuery _query = (FlightRepeatedQuery)Query;
                // The price limit comes from the query's Settings, not from the best result.
                return _query.Settings.PriceFormat;
            }
        }

        [Ignore, JsonIgnore]
        public string Passengers
        {
            get
            {
                FlightRepeatedQuery _query = (FlightRepeatedQuery)Query;
                return _query.GetPassengersInfo();
            }
        }

        public override bool IsExistResults()
        {
            // Each call creates a new FlightResultStore. The method returns true when at least one
            // stored result carries this task's QueryId.
            var resultStore = new FlightResultStore();
            return resultStore.GetResultCountByQueryId(this.QueryId) > 0;
        }
    }
}
