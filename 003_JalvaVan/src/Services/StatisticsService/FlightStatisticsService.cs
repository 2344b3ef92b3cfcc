/*
 * Collects per-service timing and result counts for one flight search and logs them as a text
 * report with the query and the total search time. It keeps the same report layout and call order
 * as BaseStatisticsService: set Query and the overall times, Add items, call SendStatistic, then
 * Dispose. Unlike that class, it takes a FlightQuery and implements IDisposable, so it can sit in
 * a using block. After Dispose the item list is null, and any later Add or SendStatistic call
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Services.StatisticsService
{
    public class FlightStatisticItem
    {
        public DateTime StartSearchTime { get; set; }
        public DateTime EndSearchTime { get; set; }
        public int ResultsCount { get; set; }
        public TypeServise TypeService { get; set; }
        /// <summary>
        /// Minutes are the truncated total, so 3725 seconds print as "62m 5s".
        /// </summary>
        public string GetSearchTime()
        {
            var time = EndSearchTime - StartSearchTime;
            return $"{(int)time.TotalMinutes}m {time.Seconds}s";
        }
    }

    public class FlightStatisticsService : IDisposable
    {
        List<FlightStatisticItem> Items { get; set; } = new List<FlightStatisticItem>();
        
        public FlightQuery Query { get; set; }

        public DateTime StartSearchTime { get; set; }

        public DateTime EndSearchTime { get; set; }

        public void SendStatistic()
        {
            var sb = new StringBuilder();
            // Query has to be set before sending, since its ToString is called directly.
            var query = GetTextQuery(Query);
            sb.AppendLine("");
            sb.AppendLine(query);
            foreach (FlightStatisticItem statisticItem in Items)
            {
                var results = $"Found {statisticItem.ResultsCount} results"; //Определение кол-ва найденных результатов
                var nameService = GetNameService(statisticItem.TypeService);
                sb.AppendLine(nameService);
                sb.AppendLine("Time: " + statisticItem.GetSearchTime());
                sb.AppendLine(results);
                sb.AppendLine("");
            }
            var searchTime = GetSearchTime();

            sb.AppendLine($"Number of service: {Items.Count}");
            sb.AppendLine("Search Time: " + searchTime);

            Logs.LogStatistic("Search Statistic", sb.ToString()); // Вывод статистики
        }


        private string GetTextQuery(FlightQuery query)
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

        public void Add(FlightStatisticItem statisticItem)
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
