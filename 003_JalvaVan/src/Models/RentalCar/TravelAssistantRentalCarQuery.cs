using System;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.Models.RentalCar.TravellAssistant;
using JalvaVan.Services.DataStore.Cars;

namespace JalvaVan.Models.RentalCar
{
    /// <summary>
    /// A rental-car query the travel assistant repeats; it is stored in the rentalCarQuery table
    /// and its settings in TravelAssistantRentalCarQuerySettings, from where a copy of a plain query
    /// takes them.
    /// </summary>
    public class TravelAssistantRentalCarQuery : RentalCarQuery
    {
        [Ignore]
        public TravelAssistantRentalCarQuerySettings Settings { get; set; }

        public TravelAssistantRentalCarQuery(RentalCarQuery query)
        {
            QueryType = SearchQueryType.REPEATED_QUERY;
            Id = query.Id;
            ParentId = query.ParentId;
            AdultsCount = query.AdultsCount;
            SeniorsCount = query.SeniorsCount;
            ChildrenCount = query.ChildrenCount;
            Location = query.Location;
            PickUpDate = query.PickUpDate;
            ReturnDate = query.ReturnDate;
            IsOldAges = query.IsOldAges;
            Settings = (query as TravelAssistantRentalCarQuery)?.Settings ?? new RentalCarTravelAssistanQuerySettingsStore().GetSettingsByQueryId(query.Id);
        }

        public override BaseTravelAssistantQuerySettings GetSettings()
        {
            return Settings;
        }

        /// <summary>
        /// A new, unsaved copy of the query whose parent is the given query, with a copy of its
        /// settings.
        /// </summary>
        public static TravelAssistantRentalCarQuery CreateChildQuery(RentalCarQuery query)
        {
            var child = new TravelAssistantRentalCarQuery(query) { Id = 0, ParentId = query.Id };
            child.Settings = new TravelAssistantRentalCarQuerySettings(child.Settings);
            return child;
        }

        /// <summary>
        /// Restarts the reminder period now and stores the new start.
        /// </summary>
        public void UpdateDateTwiceNotification()
        {
            Settings.StartRemindTwice = DateTime.Now;
            new RentalCarTravelAssistanQuerySettingsStore().UpdateStartRemindTwice(Settings);
        }
    }
}
