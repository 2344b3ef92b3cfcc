/*
 * Gathers timing and result counts from each search service that takes part in one search. It
 * writes them, together with the query text and the overall duration, as a single statistics log
 * entry. Callers set Query and the overall start and end times, Add one BaseStatisticItem per
 * service, and then call SendStatistic. Dispose empties the item list and sets it to null, so
 * nothing can be added or sent after it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Services.StatisticsService.Base
{
    public class BaseStatisticItem
    {
        public DateTime StartSearchTime { get; set; }
        public DateTime EndSearchTime { get; set; }
        public int ResultsCount { get; set; }
        public TypeServise TypeService { get; set; }
        /// <summary>
        /// Example: a span of 125 seconds gives (int)TotalMinutes 2 and Seconds 5, which prints as
        /// "2m 5s". An hour and three minutes prints as "63m 0s" because the minutes are not capped
        /// at 60.
        /// </summary>
        public string GetSearchTime()
        {
            var time = EndSearchTime - StartSearchTime;
            return $"{(int)time.TotalMinutes}m {time.Seconds}s";
        }
    }

    public class BaseStatisticsService
    {
        List<BaseStatisticItem> Items { get; set; } = new List<BaseStatisticItem>();
        
        public SearchQuery Query { get; set; }

        public DateTime StartSearchTime { get; set; }

        public DateTime EndSearchTime { get; set; }

        public void SendStatistic()
        {
            var sb = new StringBuilder();
            // Query has to be set before sending, since its ToString supplies the report's query
            // text.
            var query = GetTextQuery(Query);
            sb.AppendLine("");
            sb.AppendLine(query);
            foreach (BaseStatisticItem statisticItem in Items)
            {
                var results = $"Found {statisticItem.ResultsCount} results"; //Определение кол-ва найденных результатов
                var nameService = GetNameService(statisticItem.TypeService);
                sb.AppendLine(nameService);
                sb.AppendLine("Time: " + statisticItem.GetSearchTime());
                sb.AppendLine(results);
                sb.AppendLine("");
            }
            var searchTime = GetSearchTime();

            // The service count is the number of items added, and duplicates are included.
            sb.AppendLine($"Number of service: {Items.Count}");
            sb.AppendLine("Search Time: " + searchTime);

            Logs.LogStatistic("Search Statistic", sb.ToString()); // Вывод статистики
        }


        private string GetTextQuery(SearchQuery query)
        {
            return query.ToString();
        }
        private string GetNameService(TypeServise typeService)
        {
            return typeService.ToString();
        }
        public void Dispose()
        {
            Items.Clear();
            Items = null;
        }

        public void Add(BaseStatisticItem statisticItem)
        {
            Items.Add(statisticItem); // Добавление информации в статистику
        }

        private string GetSearchTime()
        {
            var time = EndSearchTime - StartSearchTime;
            return $"{(int)time.TotalMinutes}m {time.Seconds}s";
        }
    }
}
