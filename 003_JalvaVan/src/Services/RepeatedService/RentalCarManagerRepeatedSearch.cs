/*
 * Turns a travel-assistant rental car query into a background search that repeats, and processes
 * each run. CreateTaskFromQuery saves the query and its settings, creates a task with its next
 * start time, registers it with the server and starts the checker. Invoke receives a task id,
 * validates the task, marks it started, and if the query already holds results it moves the task
 * to a saved child copy. Invoke then schedules the next run and starts the search; a one-shot
 * finish handler clears Started, sends a best-price or progress notification, keeps one of the
 * parent and child queries, and restarts the checker. Notification request ids are built from the
 * task or query id, and DeletePushNotifications rebuilds them to remove the notifications when a
 * task is disabled.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.RentalCar.ResponseObjects;
using JalvaVan.Models.Car;
using JalvaVan.Models.Flight.FlightResultFilter.GroupResult;
using JalvaVan.Models.RentalCar;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.PushNotifications;
using JalvaVan.Resources.Language;
using JalvaVan.Services.CarSearchService;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Cars;
using JalvaVan.Services.RequrestService;
using MvvmCross;
using MvvmCross.Binding.Extensions;

namespace JalvaVan.Services.RepeatedService
{
    public class RentalCarManagerRepeatedSearch : IActionTask
    {
        private RentalCarTravelAssistanQuerySettingsStore _travelAssistanQuerySettingsStore = new RentalCarTravelAssistanQuerySettingsStore();
        private RentalCarQueryStore _rentalCarQueryStore = new RentalCarQueryStore();
        private RepeatedTaskStore _repeatedTaskStore = new RepeatedTaskStore();

        /// <summary>
        /// OnSearchFinish reads this service's Query property after a run to learn which query was
        /// searched, and StartSearch subscribes to its OnSearchFinish event.
        /// </summary>
        private ManagerRentalCarService _managerRentalCarService = new ManagerRentalCarService();
        private RentalCarResultStore _rentalCarResultStore = new RentalCarResultStore();

        public string RepeatedNotificationTitle { get; set; } = AppResource.RepeatedNotificationTitle;

        public string RepeatedNotificationMessage { get; set; } = AppResource.RepeatedNotificationMessage;

        public string BestPriceNotificationTitle { get; set; } = AppResource.RepeatedNotificationBestPriceTitle;

        public string BestPriceNotificationMessage { get; set; } = AppResource.RepeatedNotificationBestPriceMessage;

        public string TwiceNotificationTitle { get; set; } = AppResource.RepeatedNotificationTwiceTitle;

        public string TwiceNotificationMessage { get; set; } = AppResource.RepeatedNotificationTwiceMessage;

        /// <summary>
        /// Formatted with four values: the remind text, the period of the last search, the query's
        /// short string and the task's best price.
        /// </summary>
        public string BestPriceTwiceNotificationMessage { get; set; } = AppResource.RepeatedNotificationTwiceWithResultMessage;

        /// <summary>
        /// Returns false when saving gives an id of 0. Otherwise it creates the task, starts the
        /// checker and returns true.
        /// </summary>
        public bool CreateTaskFromQuery(TravelAssistantRentalCarQuery query)
        {
            bool result = true;
            int queryId = SaveQuery(query);

            if (queryId == 0)
                return false;

            RepeatedTask repeatedTask = CreateRepeatedTask(query);
            if (repeatedTask != null)
                CheckerRepeatedSearch.Instance.StartCheck();
            else
                return false;

            return result;
        }

        /// <summary>
        /// The settings are saved only after the store has given the query a positive Id, and they
        /// are linked to it through QueryId. The caller treats a returned 0 as failure.
        /// </summary>
        private int SaveQuery(TravelAssistantRentalCarQuery query)
        {
            _rentalCarQueryStore.SaveQuery(query);
            if (query.Id > 0)
            {
                query.Settings.QueryId = query.Id;
                _travelAssistanQuerySettingsStore.SaveSetting(query.Settings);
            }
            return query.Id;
        }

        /// <summary>
        /// The new task is enabled, not started and not ended. It ends on the query's ReturnDate,
        /// which IsValidTask compares by day, and it is stored locally before the server is asked
        /// to schedule it.
        /// </summary>
        private RepeatedTask CreateRepeatedTask(TravelAssistantRentalCarQuery query)
        {
            int queryId = query.Id;
            RepeatedTask repeatedTask = new RentalCarRepeatedTask
            {
                QueryId = queryId,
                Enable = true,
                Started = false,
                Ended = false
            };
            SetStartDateTimeTask(repeatedTask);
            repeatedTask.EndDateTime = query.ReturnDate;
            _repeatedTaskStore.AddTask(repeatedTask);
            RequrestServerService.Instance.CreateSearchTask(repeatedTask);
            return repeatedTask;
        }
        public void CreateLocalDelayedPushNotification(RepeatedTask task, RentalCarQuery query, ItemRepeatedTask itemTask)
        {
            // Nothing is sent unless the item marks the task as existing in the store.
            if (!itemTask.IsExistTask)
                return;
            var notification = new PushNotificationItem
            {
                Title = RepeatedNotificationTitle,
                Message = RepeatedNotificationMessage,
                Delay = itemTask.Delay,
                IsRepeat = itemTask.IsRepeat,
                RequestID = itemTask.RequestID,
            };
            Mvx.IoCProvider.Resolve<IPushNotification>().Create(notification);
        }

        private bool IsExistTask(int taskId)
        {
            RepeatedTask task = _repeatedTaskStore.GetTaskById(taskId);
            return (task != null);
        }
        /// <summary>
        /// param must be an integer in invariant form, or int.Parse throws FormatException. The
        /// returned task is already complete with true; the search itself finishes later through
        /// the handler that StartSearch attaches.
        /// </summary>
        public Task<bool> Invoke(string param)
        {
            int taskId = int.Parse(param, CultureInfo.InvariantCulture);
            RepeatedTask task = _repeatedTaskStore.GetTaskById(taskId);

            if (IsValidTask(task))
            {
                StartSearch(task);
            }
            return Task.FromResult(true);
        }

        private void StartSearch(RepeatedTask task)
        {
            // Started is persisted before the search and stays true in the store until the finish
            // handler clears it. Until then IsValidTask rejects this task.
            task.Started = true;
            _repeatedTaskStore.UpdateStartedTask(task);
            var query = _rentalCarQueryStore.GetQueryById(task.QueryId);
            // Because the query already holds results, the new run is stored under a saved child
            // copy. ChangeRepeatedQueryAndResult later keeps either the copy or the original.
            if (_rentalCarQueryStore.GetResultCountByQueryId(task.QueryId) > 0)
            {
                query = CreateCloneQuery(query);
                task.QueryId = query.Id;
                _repeatedTaskStore.UpdateQueryId(task);
            }
            // The next run is scheduled now, before this search finishes.
            SetupNextStartTask(task);
            // The handler is attached before StartSearch, so a search that finishes at once still
            // reaches it, and it removes itself when it runs, so each run is handled once.
            Action onFinish = null;
            onFinish = () =>
            {
                _managerRentalCarService.OnSearchFinish -= onFinish;
                task.Started = false;
                _repeatedTaskStore.UpdateStartedTask(task);
                OnSearchFinish(task);
                ChangeRepeatedQueryAndResult(task);
                CheckerRepeatedSearch.Instance.StartCheck();
            };
            _managerRentalCarService.OnSearchFinish += onFinish;
            _managerRentalCarService.StartSearch(new TravelAssistantRentalCarQuery(query));
        }

        private RentalCarQuery CreateCloneQuery(RentalCarQuery query)
        {
            // SaveQuery gives the copy its own Id and saves its settings under that Id.
            TravelAssistantRentalCarQuery cloneQuery = TravelAssistantRentalCarQuery.CreateChildQuery(query);
            SaveQuery(cloneQuery);
            return cloneQuery;
        }
        private TravelAssistantRentalCarQuery GetRepeatedQuery(RentalCarQuery query)
        {
            var newQuery = new TravelAssistantRentalCarQuery(query);
            newQuery.Settings = _travelAssistanQuerySettingsStore.GetSettingsByQueryId(query.Id);
            return newQuery;
        }
        private bool IsValidTask(RepeatedTask task)
        {
            // A null or disabled task is never run.
            if (task == null || !task.Enable)
            {
                return false;
            }

            // When the start day is after the end day, the task is marked ended; for example, a
            // start on day 12 against an end on day 10. The flag is set in memory only, not
            // written to the store here.
            if (task.StartDateTime.Date > task.EndDateTime.Date)
                task.Ended = true;

            return !task.Ended && !task.Started;
        }
        private bool SetupNextStartTask(RepeatedTask task)
        {
            SetStartDateTimeTask(task);
            _repeatedTaskStore.UpdateStartDateTimeTask(task);
            RequrestServerService.Instance.CreateSearchTask(task);
            return true;
        }
        /// <summary>
        /// Starts the next run one period from now, then adds a period at a time while that moment
        /// falls in the configured range. For example, with a 3600-second period and a candidate at
        /// 10:30 PM inside a 10 PM to 7 AM range, it tries 11:30 PM, then 12:30 AM, and so on until
        /// 7:30 AM.
        /// </summary>
        private void SetStartDateTimeTask(RepeatedTask task)
        {
            var settings = DeveloperOptions.RANGE_TIME_PUSH_NOTIFICATION_SEARCH;
            DateTime dateTimeTask = DateTime.Now.AddSeconds(task.AlarmPeriodSecond);
            DateTime startTime = DateTimeHelper.DateTimeFromString(settings.StartTime, "h:mm tt");
            DateTime endTime = DateTimeHelper.DateTimeFromString(settings.EndTime, "h:mm tt");
            string strDateTimeTask = dateTimeTask.ToString();
            // A whole-day period keeps the time of day, so such a run moves to the end of the range
            // instead.
            while (DateTimeHelper.IsInTimeRange(strDateTimeTask, startTime, endTime))
            {
                // A period of 0 also counts as whole-day here, so it leaves the loop instead of
                // looping forever. For a candidate at 11 PM and a range ending at 7 AM, that day's
                // 7 AM is earlier, so the run is set to 7 AM the next day.
                if (task.AlarmPeriodSecond % 86400 == 0)
                {
                    var endOfRange = dateTimeTask.Date.Add(endTime.TimeOfDay);
                    dateTimeTask = endOfRange > dateTimeTask ? endOfRange : endOfRange.AddDays(1);
                    break;
                }
                dateTimeTask = dateTimeTask.AddSeconds(task.AlarmPeriodSecond);
                strDateTimeTask = dateTimeTask.ToString();
            }
            task.StartDateTime = dateTimeTask;
        }
        /// <summary>
        /// Keeps the results priced at or under the settings' LimitPrice, and stores the cheapest
        /// one as JSON in BestResult with IsFoundResult and the found time. For prices 120, 95 and
        /// 95 with a limit of 100, the first 95 result is stored.
        /// </summary>
        private void OnSearchFinish(RepeatedTask task)
        {
            RentalCarQuery query = _managerRentalCarService.Query as RentalCarQuery;
            task.Query = new TravelAssistantRentalCarQuery(query);
            // With no results within the task's limit only the progress notification can be sent, and
            // BestResult keeps its previous value.
            var results = _rentalCarResultStore.GetResultsByQueryId(query.Id)?.Cast<SearchResult>().Where(r => r.Price <= task.Query.GetSettings().LimitPrice);
            if ((results == null) || (results.Count() == 0))
            {
                ShowNotificationTaskRunning(task, new TravelAssistantRentalCarQuery(query));
                return;
            }
            bool isExistTask = IsExistTask(task.Id);
            // This request id is built from the query id, not the task id.
            var request_ID = $"rentalCar{query.Id}searchFoundPrice";
            var itemRepeatedTask = new ItemRepeatedTask
            {
                IsExistTask = isExistTask,
                RequestID = request_ID,
            };
            var bestPrice = results.Cast<SearchResult>().Min(r => r.Price);
            var firstResult = results.Cast<SearchResult>().Where(r => r.Price == bestPrice).First();
            task.BestResult = Newtonsoft.Json.JsonConvert.SerializeObject(firstResult);
            task.IsFoundResult = true;
            task.LastResultFoundDate = DateTime.Now;
            _repeatedTaskStore.UpdateTask(task);
            var bestPriceFormat = firstResult.PriceFormat;
            CreateBestPricePushNotification(task.Id, bestPriceFormat, query, itemRepeatedTask);
        }
        private void ChangeRepeatedQueryAndResult(RepeatedTask task)
        {
            var query = _rentalCarQueryStore.GetQueryById(task.QueryId);
            // ParentId is the id of the query this one was copied from; a value above 0 means a
            // copy exists.
            int childId = query.ParentId;
            if (childId > 0)
            {
                int oldCount = _rentalCarResultStore.GetResultCountByQueryId(childId);
                int count = _rentalCarResultStore.GetResultCountByQueryId(query.Id);

                // When the new run found results, the older query and its results are deleted and
                // ParentId is reset to -1. Otherwise the empty copy is deleted and the task
                // returns to the older query.
                if (count > 0)
                {
                    if (oldCount > 0)
                        _rentalCarResultStore.DeleteResultByQueryId(childId);
                    _rentalCarQueryStore.DeleteQueryById(childId);
                    query.ParentId = -1;
                    _rentalCarQueryStore.UpdateQuery(query);
                }
                else
                {
                    _rentalCarQueryStore.DeleteQueryById(query.Id);
                    task.QueryId = childId;
                    _repeatedTaskStore.UpdateQueryId(task);
                }
            }
        }
        /// <summary>
        /// The progress notification carries the delay and the last best result. It is sent only
        /// when the settings allow it, and UpdateDateTwiceNotification runs just before it is sent.
        /// </summary>
        private void ShowNotificationTaskRunning(RepeatedTask task, TravelAssistantRentalCarQuery query)
        {
            var delay = query.Settings.GetDelayForTwiceNotification();
            var isExistTask = IsExistTask(task.Id);
            var request_ID = "rentalCar" + task.Id + "searchProgress";
            var itemRepeatedTask = new ItemRepeatedTask
            {
                Delay = delay,
                IsExistTask = isExistTask,
                IsRepeat = false,
                BestResult = task.BestResult,
                RequestID = request_ID
            };
            if (!query.Settings.IsShowTwiceNotification())
                return;
            query.UpdateDateTwiceNotification();

            CreateTwicePushNotification(task, query, itemRepeatedTask);
        }
        public void CreateTwicePushNotification(RepeatedTask task, TravelAssistantRentalCarQuery query, ItemRepeatedTask itemTask)
        {
            if (!itemTask.IsExistTask)
                return;
            var notification = new PushNotificationItem
            {
                Title = TwiceNotificationTitle,
                Message = GetMessageForTwicePushNotification(task, query, itemTask.BestResult),
                Delay = itemTask.Delay,
                IsRepeat = itemTask.IsRepeat,
                RequestID = itemTask.RequestID,
                Buttons = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "CancelIdentifier", AppResource.Cancel },
                    { "OKIdentifier", AppResource.OK }
                },
            };
            Mvx.IoCProvider.Resolve<IPushNotification>().Create(notification);
        }
        /// <summary>
        /// Uses the short message when there is no best result or when the last result date falls
        /// outside the period. Otherwise it uses the four-value message built from the task and the
        /// query.
        /// </summary>
        private string GetMessageForTwicePushNotification(RepeatedTask task, TravelAssistantRentalCarQuery query, string bestResult)
        {
            if (string.IsNullOrEmpty(bestResult) || !task.IsLastDateResultIncludedInPeriod())
                return string.Format(TwiceNotificationMessage, query.Settings.GetRemindTwiceMessage());
            Newtonsoft.Json.JsonConvert.DeserializeObject<RentalCarResult>(task.BestResult);
            return string.Format(BestPriceTwiceNotificationMessage, query.Settings.GetRemindTwiceMessage(), task.GetPeriodLastSearch(), query.ToShortString(), task.BestPrice);
        }
        public void CreateBestPricePushNotification(int taskId, string bestPrice, RentalCarQuery query, ItemRepeatedTask itemTask)
        {
            // A task that is missing from the store counts as disabled, so no best-price
            // notification is sent for it.
            var isEnableRepeatedTask = _repeatedTaskStore.GetTaskById(taskId)?.Enable ?? false;
            if (!(itemTask.IsExistTask && isEnableRepeatedTask))
                return;
            var notification = new PushNotificationItem
            {
                Title = BestPriceNotificationTitle,
                Message = string.Format(BestPriceNotificationMessage, query.ToShortString(), bestPrice),
                Delay = 1,
                RequestID = itemTask.RequestID,
            };
            Mvx.IoCProvider.Resolve<IPushNotification>().Create(notification);
        }

        public void TaskEnable(RepeatedTask task, bool enable)
        {
            // The server receives the lowercased enum name, for example "enable" for ENABLE.
            // Disabling also removes the task's pending notifications.
            RequrestServerService.Instance.ChangeTaskState(task, enable ? RepeatedTaskState.ENABLE.ToString().ToLowerInvariant() : RepeatedTaskState.DISABLE.ToString().ToLowerInvariant());
            if (!enable)
            {
                DeletePushNotifications(task);
            }
        }

        /// <summary>
        /// Builds a repeating start notification item whose request id is the same "searchStart" id
        /// that DeletePushNotifications removes.
        /// </summary>
        private ItemRepeatedTask InitItemsLocalNotification(RepeatedTask task)
        {
            var delayForNotification = task.GetDelayForNotification();
            var isExistTask = IsExistTask(task.Id);
            var request_ID = $"rentalCar{task.Id}searchStart";
            return new ItemRepeatedTask
            {
                Delay = delayForNotification,
                IsExistTask = isExistTask,
                IsRepeat = true,
                RequestID = request_ID
            };
        }
        /// <summary>
        /// Deletes the three notification ids. The start and progress ids use the task id; the
        /// found-price id uses the task's QueryId.
        /// </summary>
        private void DeletePushNotifications(RepeatedTask task)
        {
            string request_ID = $"rentalCar{task.Id}searchStart";
            Mvx.IoCProvider.Resolve<IPushNotification>().Delete(request_ID);
            request_ID = $"rentalCar{task.Id}searchProgress";
            Mvx.IoCProvider.Resolve<IPushNotification>().Delete(request_ID);
            request_ID = $"rentalCar{task.QueryId}searchFoundPrice";
            Mvx.IoCProvider.Resolve<IPushNotification>().Delete(request_ID);
        }
    }
}
