/*
 * Base record for a repeated search. It is stored in the RepeatedTask SQLite table and serialized
 * to JSON, and subclasses set the plugin type and override BestPriceResult and IsExistResults.
 * Query is excluded from both storage and JSON, so it has to be attached after loading;
 * IsLastDateResultIncludedInPeriod and the subclasses' display properties rely on it. The alarm
 * period comes from the settings string PeriodSecondRepeatedSearch. GetPeriodLastSearch renders
 * the time since LastResultFoundDate in half-unit steps.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Models.RepeatedTask
{
    [Table("RepeatedTask")]
    public class RepeatedTask
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// QueryId defaults to -1, which marks a task not yet linked to a query, and it is indexed
        /// for lookups by query.
        /// </summary>
        [JsonProperty("queryId"), Indexed]
        public int QueryId { get; set; } = -1;

        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTime EndDateTime { get; set; }

        [JsonProperty("lastResultFoundDate")]
        public DateTime LastResultFoundDate { get; set; }

        [JsonProperty("alarmPeriodSecond")]
        public int AlarmPeriodSecond { get; set; }

        /// <summary>
        /// New tasks start enabled.
        /// </summary>
        [JsonProperty("enable")]
        public bool Enable { get; set; } = true;

        [JsonProperty("started")]
        public bool Started { get; set; }

        [JsonProperty("ended")]
        public bool Ended { get; set; }

        [JsonProperty("isFoundResult")]
        public bool IsFoundResult { get; set; }

        [JsonProperty("bestResult")]
        public string BestResult { get; set; }

        [JsonProperty("searchPluginType")]
        public int SearchPluginType { get; set; }

        [Ignore, JsonIgnore]
        public virtual SearchQuery Query { get; set; }

        /// <summary>
        /// This property routes through the virtual BestPriceResult, so bindings get the subclass's
        /// formatted price, or an empty string from the base.
        /// </summary>
        [Ignore, JsonIgnore]
        public string BestPrice
        {
            get
            {
                return BestPriceResult();
            }
        }

        public RepeatedTask()
        {
           // Every construction reads the setting, including loading by SQLite or by Newtonsoft.
           // For loaded rows, the stored value then overwrites it.
           AlarmPeriodSecond = GetDelayTask();
        }

        public int GetDelayForNotification()
        {
            // A fixed 180 seconds is added to the task delay. For example, a setting of "600"
            // gives 780.
            int _foundResultDelay = 180;

            return GetDelayTask() + _foundResultDelay;
        }

        private int GetDelayTask()
        {
            // Parsing with InvariantCulture accepts "90.5" whatever the device locale is, and the
            // int cast truncates it to 90. A non-numeric setting makes Parse throw.
            double delay = double.Parse(Settings.PeriodSecondRepeatedSearch, System.Globalization.CultureInfo.InvariantCulture);

            return (int)delay;
        }

        public virtual string BestPriceResult()
        {
            return "";
        }

        public virtual bool IsExistResults()
        {
            return false;
        }

        public string GetPeriodLastSearch()
        {
            // If LastResultFoundDate was never set, it is DateTime.MinValue, which gives a very
            // large span that lands in the days branch.
            TimeSpan _t = DateTime.Now - LastResultFoundDate;

            String periodTitle = "";
            // The comparison is strictly greater than, so a span of exactly one day falls through
            // to the hours branch and shows 24 hours.
            if (_t.TotalDays > 1)
            {
                periodTitle = AppResource.Days;
                // The value rounds up to the next half unit: 2.2 days becomes 2.5, and 1.1 becomes
                // 1.5, which takes the singular label because it is below 2.
                double result = Math.Ceiling((double)_t.TotalDays * 2) / 2;
                if(result < 2)
                {
                    periodTitle = AppResource.Day;
                }
                // The "#.#" format prints 2 as "2" and 2.5 as "2.5".
                return result.ToString("#.#") + " " + periodTitle;
            }

            if (_t.TotalHours > 1)
            {
                periodTitle = AppResource.Hours;
                double result = Math.Ceiling((double)_t.TotalHours * 2) / 2;
                if (result < 2)
                {
                    periodTitle = AppResource.Hour;
                }
                return result.ToString("#.#") + " " + periodTitle;
            }

            periodTitle = AppResource.Minutes;
            double _totalMinutes = Math.Ceiling((double)_t.TotalMinutes * 2) / 2;
            if(_totalMinutes < 2)
            {
                periodTitle = AppResource.Minute;
            }
            // A span of zero rounds to 0, and "#.#" prints 0 as an empty string, so only the label
            // is returned.
            return _totalMinutes.ToString("#.#") + " " + periodTitle;
        }

        public bool IsLastDateResultIncludedInPeriod()
        {
            TimeSpan _t = DateTime.Now - LastResultFoundDate;
            // Query must be attached. The period comes from the query's own settings, not from
            // AlarmPeriodSecond.
            int _setPeriodSeconds = Query.GetSettings().GetPeriodSeconds();

            return _t.TotalSeconds < _setPeriodSeconds;
        }

        public bool IsShowResultButton()
        {
            // The task is reloaded by Id, so the answer reflects the stored BestResult rather than
            // this instance's copy. An Id with no stored row makes the next line throw.
            var tastTore = new RepeatedTaskStore();
            RepeatedTask task = tastTore.GetTaskById(this.Id);
            return task.BestResult != null;
        }

        [Ignore, JsonIgnore]
        public string TextPassengers
        {
            get
            {
                return AppResource.Passengers + ":";
            }
        }

        [Ignore, JsonIgnore]
        public string TextCabinClass
        {
            get
            {
                return AppResource.CabinClass + ":";
            }
        }

        [Ignore, JsonIgnore]
        public string TextPrice
        {
            get
            {
                return AppResource.Price + ":";
            }
        }

        [Ignore, JsonIgnore]
        public string TextBuyTicket
        {
            get
            {
                return AppResource.BuyTickets;
            }
        }

        [Ignore, JsonIgnore]
        public string TextLastResults
        {
            get
            {
                return AppResource.LastResults;
            }
        }

        [Ignore, JsonIgnore]
        public string TextLastRequestDate
        {
            get
            {
                return AppResource.HistoryTepeatedViewLastReques + ":";
            }
        }
    }
}
