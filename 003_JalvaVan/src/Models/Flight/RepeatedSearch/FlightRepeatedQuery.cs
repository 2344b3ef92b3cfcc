using System;
using System.Linq;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Models.Flight.RepeatedSearch
{
    /// <summary>
    /// A flight query the travel assistant repeats; it is stored in the flightQuery table and its
    /// settings in flightRepeatedQuerySettings, from where a copy of a plain query takes them.
    /// </summary>
    public class FlightRepeatedQuery : FlightQuery
    {
        [Ignore]
        public FlightRepeatedQuerySettings Settings { get; set; }

        public FlightRepeatedQuery()
        {
            QueryType = SearchQueryType.REPEATED_QUERY;
        }

        public FlightRepeatedQuery(FlightQuery query) : this()
        {
            Id = query.Id;
            ParentId = query.ParentId;
            AdultsCount = query.AdultsCount;
            SeniorsCount = query.SeniorsCount;
            ChildrenCount = query.ChildrenCount;
            FlightType = query.FlightType;
            CabinClass = query.CabinClass;
            IsNonStop = query.IsNonStop;
            FlightFilterStyle = query.FlightFilterStyle;
            FlightTrips = query.FlightTrips;
            Settings = (query as FlightRepeatedQuery)?.Settings ?? new FlightRepeatedQuerySettingsStore().GetSettingsByQueryId(query.Id);
        }

        public override BaseTravelAssistantQuerySettings GetSettings()
        {
            return Settings;
        }

        /// <summary>
        /// A new, unsaved copy of the query whose parent is the given query, with copies of its legs
        /// and settings.
        /// </summary>
        public static FlightRepeatedQuery CreateChildQuery(FlightQuery query)
        {
            var child = new FlightRepeatedQuery(query)
            {
                Id = 0,
                ParentId = query.Id,
                FlightTrips = query.FlightTrips.Select(t => new FlightQueryTrip
                {
                    OriginAirportCode = t.OriginAirportCode,
                    DestinationAirportCode = t.DestinationAirportCode,
                    Date = t.Date,
                    IsNonStop = t.IsNonStop,
                    Name = t.Name,
                    DepartureTimeFrom = t.DepartureTimeFrom,
                    DepartureTimeTo = t.DepartureTimeTo,
                    ArrivalTimeFrom = t.ArrivalTimeFrom,
                    ArrivalTimeTo = t.ArrivalTimeTo
                }).ToList()
            };
            child.Settings = new FlightRepeatedQuerySettings(child.Settings);
            return child;
        }

        /// <summary>
        /// Restarts the reminder period now and stores the new start.
        /// </summary>
        public void UpdateDateTwiceNotification()
        {
            Settings.StartRemindTwice = DateTime.Now;
            new FlightRepeatedQuerySettingsStore().UpdateStartRemindTwice(Settings);
        }
    }
}
