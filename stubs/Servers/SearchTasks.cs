// Part of the remote APIs' stand-in: the tasks backend's repeated searches (r=createSearchTask and
// r=changeTaskState), as RequrestServerService posts them. The backend keeps each phone's tasks (task id, time
// zone, start time, period, state) while the server runs; a new start for a known task replaces the old one and
// keeps its state. An unknown task, an unknown mode or a missing field gets the failure envelope.
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Servers
{
    public static partial class TasksBackend
    {
        public sealed class SearchTask
        {
            public string PhoneId { get; set; }
            public int TaskId { get; set; }
            public string TimeZone { get; set; }
            public string StartDateTime { get; set; }
            public int PeriodStart { get; set; }
            public string State { get; set; }
        }

        /// <summary>The tasks kept, by phone and task id.</summary>
        public static readonly ConcurrentDictionary<(string PhoneId, int TaskId), SearchTask> SearchTasks = new ConcurrentDictionary<(string, int), SearchTask>();

        /// <summary>phoneId, taskId, timeZone (the app may send it empty), startDateTime, periodStart (seconds).</summary>
        static Task CreateSearchTask(HttpContext context, IFormCollection form)
        {
            if (!TaskId(form, out int taskId) || !form.ContainsKey("timeZone") || string.IsNullOrEmpty(form["startDateTime"])
                || !int.TryParse(form["periodStart"], NumberStyles.Integer, CultureInfo.InvariantCulture, out int period))
                return Failure(context);
            var task = SearchTasks.AddOrUpdate((form["phoneId"], taskId),
                key => New(form, taskId, period, "enable"),
                (key, old) => New(form, taskId, period, old.State));
            return Success(context, new { taskId, state = task.State });
        }

        /// <summary>phoneId, taskId, timeZone, mode: enable, disable or delete.</summary>
        static Task ChangeTaskState(HttpContext context, IFormCollection form)
        {
            string mode = form["mode"];
            if (!TaskId(form, out int taskId) || !form.ContainsKey("timeZone") || !(mode == "enable" || mode == "disable" || mode == "delete")
                || !SearchTasks.TryGetValue((form["phoneId"], taskId), out var task))
                return Failure(context);
            if (mode == "delete")
                SearchTasks.TryRemove((task.PhoneId, taskId), out _);
            else
                task.State = mode;
            return Success(context, new { taskId, state = mode });
        }

        static bool TaskId(IFormCollection form, out int taskId) =>
            int.TryParse(form["taskId"], NumberStyles.Integer, CultureInfo.InvariantCulture, out taskId);

        static SearchTask New(IFormCollection form, int taskId, int period, string state) => new SearchTask
        {
            PhoneId = form["phoneId"],
            TaskId = taskId,
            TimeZone = form["timeZone"],
            StartDateTime = form["startDateTime"],
            PeriodStart = period,
            State = state,
        };
    }
}
