/*
 * Specializes the repeated search task for rental cars, with the same two construction paths as
 * the flight task: a default one that tags SearchPluginType as the rental car plugin, and a copy
 * constructor that lifts a base RepeatedTask into this subtype. Every display property casts Query
 * to TravelAssistantRentalCarQuery, so that query must be attached before any of them is read.
 * Dates use the short date pattern from Settings and a culture resolved through the MvvmCross IoC
 * container from the current language setting. This differs from RentalCarQuery, which always
 * writes MM/dd/yy.
 */
using Newtonsoft.Json;
using System;
using JalvaVan.Enums;
using JalvaVan.Models.BaseSearchObject;
using SQLite;
using Plugin.Settings.Abstractions;
using JalvaVan.Models.Car;
using JalvaVan.Helpers;
using System.Globalization;
using MvvmCross;
using JalvaVan.Models.RentalCar;
using JalvaVan.Services.CarSearchService;

namespace JalvaVan.Models.RepeatedTask
{
    public class RentalCarRepeatedTask : RepeatedTask
    {

        public RentalCarRepeatedTask()
        {
            SearchPluginType = (int)PluginTypes.RENTAL_CAR;
        }

        /// <summary>
        /// The copy constructor copies every persisted column and also the in-memory Query. The
        /// AlarmPeriodSecond set by the implicit base constructor is overwritten by the source
        /// task's value.
        /// </summary>
        public RentalCarRepeatedTask(RepeatedTask task)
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
            if (string.IsNullOrEmpty(BestResult))
            {
                return "";
            }
            
            // BestResult is the JSON of a RentalCarResult, and PriceFormat comes from that
            // result's SearchResult base.
            RentalCarResult result = Newtonsoft.Json.JsonConvert.DeserializeObject<RentalCarResult>(BestResult);
            return result.PriceFormat;
        }

        [Ignore, JsonIgnore]
        public string LimitPrice
        {
            get
            {
                // A Query of another type makes this cast throw, and a null Query makes the member
                // access throw.
                TravelAssistantRentalCarQuery _query = (TravelAssistantRentalCarQuery)Query;
                return _query.Settings.PriceFormat;
            }
        }
        

        [Ignore, JsonIgnore]
        public string Location
        {
            get
            {
                TravelAssistantRentalCarQuery _query = (TravelAssistantRentalCarQuery)Query;
                return _query.Location;
            }
        }

        [Ignore, JsonIgnore]
        public string PickUpDate
        {
            get
            {
                TravelAssistantRentalCarQuery _query = (TravelAssistantRentalCarQuery)Query;
                DateTime _PickUpDate = _query.PickUpDate;
                // The culture is resolved again on each read, so a change to the language setting
                // shows up at the next read. ICultureInfo must be registered in the IoC container
                // before this getter runs.
                CultureInfo _culture = Mvx.IoCProvider.Resolve<ICultureInfo>()
                    .GetCurrentCultureInfoByLanguageCode(JalvaVan.Helpers.Settings.Language);
                return _PickUpDate.ToString(Settings.ShortDateFormate, _culture);
            }
        }
        
        [Ignore, JsonIgnore]
        public string ReturnDate
        {
            get
            {
                TravelAssistantRentalCarQuery _query = (TravelAssistantRentalCarQuery)Query;
                // This getter works the same way as PickUpDate, but reads the query's return date.
                DateTime _ReturnDate = _query.ReturnDate;
                CultureInfo _culture = Mvx.IoCProvider.Resolve<ICultureInfo>()
                    .GetCurrentCultureInfoByLanguageCode(JalvaVan.Helpers.Settings.Language);
                return _ReturnDate.ToString(Settings.ShortDateFormate, _culture);
            }
        }

        /// <summary>
        /// A colon is appended to the localized label, so the view can place it directly before the
        /// date value.
        /// </summary>
        [Ignore, JsonIgnore]
        public string TextPickUp
        {
            get
            {
                return Resources.Language.AppResource.PickUp + ":";
            }
        }

        [Ignore, JsonIgnore]
        public string TextReturn
        {
            get
            {
                return Resources.Language.AppResource.Return + ":";
            }
        }

        public override bool IsExistResults()
        {
            // Each call creates a new RentalCarResultStore. The method returns true when at least
            // one stored result matches this task's QueryId.
            var resultStore = new RentalCarResultStore();
            return resultStore.GetResultCountByQueryId(this.QueryId) > 0;
        }
    }
}
