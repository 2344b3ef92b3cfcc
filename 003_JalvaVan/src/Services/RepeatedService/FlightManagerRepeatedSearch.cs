/*
 * Runs flight searches on a schedule and turns their results into local push notifications.
 * CreateTaskFromQuery saves the query and its settings, builds a task due one alarm period from
 * now (moved out of a quiet time range), stores it locally, posts it to the server and starts the
 * checker. Later, Invoke gets the task id as a string, checks the task and starts a search; if the
 * query already has results, the search runs on a saved child copy instead. When the flight
 * service reports the search finished, the task is marked not started, the best price within the
 * limit is stored and announced (or a reminder is scheduled), and the parent and child queries are
 * merged back into one. The field-held stores and the flight service, whose Query is read after
 * the search finishes, are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;

using MvvmCross;
using JalvaVan.Services.RequrestService;
using JalvaVan.Services.DataStore;
using JalvaVan.Models;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Helpers;
using JalvaVan.Models.Flight.FlightResultFilter;
using JalvaVan.Models.BaseSearchObject;
using MvvmCross.Binding.Extensions;
using JalvaVan.PushNotifications;
using JalvaVan.Resources.Language;

namespace JalvaVan.Services.RepeatedService
{
	public class FlightManagerRepeatedSearch : IActionTask
	{
		private FlightRepeatedQuerySettingsStore _repeatedQuerySettingsStore = new FlightRepeatedQuerySettingsStore();
		private FlightQueryStore _flightQueryStore = new FlightQueryStore();
		private RepeatedTaskStore _repeatedTaskStore = new RepeatedTaskStore();
		/// <summary>
		/// The finish handler reads this service's Query, so the search whose end is handled must
		/// be the one started on this same instance.
		/// </summary>
		private ManagerFlightService _managerFlightService = new ManagerFlightService();
		private FlightResultStore _flightResultStore = new FlightResultStore();

		public string RepeatedNotificationTitle { get; set; } = AppResource.RepeatedNotificationTitle;
		public string RepeatedNotificationMessage { get; set; } = AppResource.RepeatedNotificationMessage;

		/// <summary>
		/// Format string with two slots, filled with the query's short text and the formatted best
		/// price.
		/// </summary>
		public string BestPriceNotificationTitle { get; set; } = AppResource.RepeatedNotificationBestPriceTitle;
		public string BestPriceNotificationMessage { get; set; } = AppResource.RepeatedNotificationBestPriceMessage;

		public string TwiceNotificationTitle { get; set; } = AppResource.RepeatedNotificationTwiceTitle;
		public string TwiceNotificationMessage { get; set; } = AppResource.RepeatedNotificationTwiceMessage;
		/// <summary>
		/// Format string with four slots; TwiceNotificationMessage has one, the reminder text.
		/// </summary>
		public string BestPriceTwiceNotificationMessage { get; set; } = AppResource.RepeatedNotificationTwiceWithResultMessage;

		public FlightManagerRepeatedSearch()
		{
		}

		/// <summary>
		/// Creates the task from query.
		/// Cretated and saved repeated task
		/// Server post task and get taskID from server
		/// Update taskID to local store
		/// </summary>
		/// <returns><c>true</c>, if task from query was created, <c>false</c> otherwise.</returns>
		/// <param name="query">Query.</param>
		public bool CreateTaskFromQuery(FlightRepeatedQuery query)
		{
			var isSuccess = true;

			// A zero id means the store did not give the query a positive id; nothing else is
			// created then.
			if (SaveQuery(query) == 0)
			{
				return false;
			}

			// CreateRepeatedTask returns the task it built, so each saved query leads to one
			// checker start.
			if (CreateRepeatedTask(query) != null)
			{
				CheckerRepeatedSearch.Instance.StartCheck();
			}
			else 
			{
				return false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Saves the query and its settings.
		/// </summary>
		/// <returns>The id of the saved query.</returns>
		/// <param name="query">Query.</param>
		private int SaveQuery(FlightRepeatedQuery query)
		{
			int queryId = 0;
			_flightQueryStore.SaveQuery(query);
			// The id is read back from the object after saving, so the store must set query.Id.
			queryId = query.Id;

			//Save query settings remind search twice and limitprice
			if (queryId > 0)
			{
				// Settings are linked by QueryId, which is how GetSettingsByQueryId finds them
				// later.
				query.Settings.QueryId = queryId;
				_repeatedQuerySettingsStore.SaveSetting(query.Settings);
			}

			return queryId;
		}

		private RepeatedTask CreateRepeatedTask(FlightRepeatedQuery query)
		{
			var queryId = query.Id;

			var task = new FlightRepeatedTask
			{
				QueryId = queryId,
				Enable = true,
				Started = false,
				Ended = false,
			};

			SetStartDateTimeTask(task);

			// The end is the day of the first trip; IsValidTask compares only dates, so runs stop
			// once the next start falls on a later day.
			task.EndDateTime = GetEndDateTimeTask(query);

			// The task is stored locally first, then the same object is sent to the server.
			_repeatedTaskStore.AddTask(task);
			RequrestServerService.Instance.CreateSearchTask(task);
			return task;
		}

		private DateTime GetEndDateTimeTask(FlightRepeatedQuery query)
		{
			var trips = query.FlightTrips;
			if ((trips == null) || (trips.Count() == 0))
				return DateTime.Now;

			return trips.First().Date;
		}

		public void CreateLocalDelayedPushNotification(RepeatedTask task, FlightQuery query, ItemRepeatedTask itemTask)
		{
			var taskId = task.Id;
			// Only the IsExistTask flag on the item is checked here; the store is not consulted.
			if (itemTask.IsExistTask)
			{
				var item = new PushNotificationItem
				{
					Title = RepeatedNotificationTitle,
					Message = RepeatedNotificationMessage,
					Delay = itemTask.Delay,
					IsRepeat = itemTask.IsRepeat,
					RequestID = itemTask.RequestID
				};


				var pushService = Mvx.IoCProvider.Resolve<IPushNotification>();
				pushService.Create(item);
			}
		}

		private bool IsExistTask(int taskId)
		{
			return _repeatedTaskStore.GetTaskById(taskId) != null;
		}

		// IActionTask

		public Task<bool> Invoke(string param)
		{
			// int.Parse throws on a non-numeric param; otherwise the result is true whether or not
			// a search started.
			var taskId = int.Parse(param);
			var task = _repeatedTaskStore.GetTaskById(taskId);
			if (IsValidTask(task))
			{
				StartSearch(task);
			}

			return Task.FromResult(true);
		}

		private void StartSearch(RepeatedTask task)
		{
			// Started is saved before the search, so another Invoke for this task fails
			// IsValidTask until the finish handler clears it.
			task.Started = true;
			_repeatedTaskStore.UpdateStartedTask(task);

			FlightQuery query = _flightQueryStore.GetQueryById(task.QueryId);

			// When the query already has results, a child copy gets the new run and the task
			// points to it, keeping old and new results apart until ChangeRepeatedQueryAndResult
			// settles them.
			if (_flightResultStore.GetResultCountByQueryId(task.QueryId) > 0)
			{
				query = CreateCloneQuery(query);
				task.QueryId = query.Id;
				_repeatedTaskStore.UpdateQueryId(task);
			}

			// The next start is planned and posted before the search begins, so the schedule moves
			// on even if this run never reports finishing.
			SetupNextStartTask(task);

			_managerFlightService.StartSearch(new FlightRepeatedQuery(query));

			// This handler is added on every run and removes itself when it fires, so handlers
			// from earlier runs do not stay attached to the same service.
			Action onSearchFinish = null;
			onSearchFinish = () =>
			{
				_managerFlightService.OnSearchFinish -= onSearchFinish;
				// Order matters: Started is cleared, the results are read under the current query
				// id, and only then can that id be merged or deleted.
				task.Started = false;
				_repeatedTaskStore.UpdateStartedTask(task);
				OnSearchFinish(task);

				ChangeRepeatedQueryAndResult(task);

				CheckerRepeatedSearch.Instance.StartCheck();
			};
			_managerFlightService.OnSearchFinish += onSearchFinish;
		}

		private FlightQuery CreateCloneQuery(FlightQuery query)
		{
			// SaveQuery gives the copy its own id and saves its settings under that id.
			FlightRepeatedQuery cloneQuery = FlightRepeatedQuery.CreateChildQuery(query);
			SaveQuery(cloneQuery);

			return (FlightQuery)cloneQuery;
		}

        private FlightRepeatedQuery GetRepeatedQuery(FlightQuery query)
        {
			var repeatedQuery = new FlightRepeatedQuery(query);

			repeatedQuery.Settings = _repeatedQuerySettingsStore.GetSettingsByQueryId(query.Id);

			return repeatedQuery;
        }

		private bool IsValidTask(RepeatedTask task)
		{
			if (task == null)
			{
				return false;
			}

			if (!task.Enable)
			{
				return false;
			}

			// Example: end date is the trip day D; if the next start was set on D+1, the task is
			// marked Ended here and no search runs.
			if (task.StartDateTime.Date > task.EndDateTime.Date)
			{
				task.Ended = true;
			}

			return !task.Ended && !task.Started;
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		private bool SetupNextStartTask(RepeatedTask task)
		{
			SetStartDateTimeTask(task);

			_repeatedTaskStore.UpdateStartDateTimeTask(task);
			RequrestServerService.Instance.CreateSearchTask(task);
			return true;
		}

		private void SetStartDateTimeTask(RepeatedTask task)
		{
			// Example: with a period of 3600 s and a quiet range of 10:00 PM to 7:00 AM, a run due
			// at 11:30 PM moves forward an hour at a time until 7:30 AM. A whole-day period keeps
			// the time of day, so such a run moves to the end of the range instead.
			var rangePush = DeveloperOptions.RANGE_TIME_PUSH_NOTIFICATION_SEARCH;
			// The next run is counted from now, not from the previous StartDateTime.
			DateTime startTime = DateTime.Now.AddSeconds(task.AlarmPeriodSecond);
			DateTime inTime = DateTimeHelper.DateTimeFromString(rangePush.StartTime, "h:mm tt");
			DateTime outTime = DateTimeHelper.DateTimeFromString(rangePush.EndTime, "h:mm tt");
			while (DateTimeHelper.IsInTimeRange(startTime.ToString(), inTime, outTime))
			{
				// 86400 seconds is one day; stepping by whole days keeps the same time of day, so
				// the loop jumps to the end of the range instead.
				if (task.AlarmPeriodSecond % 86400 == 0)
				{
					var endOfRange = startTime.Date.Add(outTime.TimeOfDay);
					// Example: a start at 11:30 PM with an end of 7:00 AM gives 7:00 AM that same
					// date, which is earlier, so a day is added; a start at 5:00 AM gives 7:00 AM
					// that day.
					startTime = endOfRange > startTime ? endOfRange : endOfRange.AddDays(1);
					break;
				}
				startTime = startTime.AddSeconds(task.AlarmPeriodSecond);
			}
			task.StartDateTime = startTime;
		}

		private void OnSearchFinish(RepeatedTask task)
		{
			var query = _managerFlightService.Query as FlightQuery;
			task.Query = new FlightRepeatedQuery(query);
			// Only prices within the task's limit count as found.
			var resultsByQuery = _flightResultStore.GetResultsByQueryId(query.Id)?.Cast<SearchResult>().Where(r => r.Price <= task.Query.GetSettings().LimitPrice);

			// Null when the store returns none; empty when every price is above the limit. Either
			// way, a reminder is considered instead.
			if ((resultsByQuery == null) || (resultsByQuery.Count() == 0))
			{
				ShowNotificationTaskRunning(task, new FlightRepeatedQuery(query));
				return;
			}

			// This RequestID uses the query id, not the task id, matching the third key that
			// DeletePushNotifications removes.
			var itemRepeatedTask = new ItemRepeatedTask
			{
				IsExistTask = IsExistTask(task.Id),
				RequestID = String.Format("flight{0}searchFoundPrice", query.Id)
			};

			// Example: prices 310, 250, 176 and 176 with a limit of 300 leave 250, 176 and 176;
			// the best is 176, and the first result at that price is kept.
			var bestPrice = resultsByQuery.Cast<SearchResult>().Min(r => r.Price);
			var bestPriceResult = resultsByQuery.Cast<SearchResult>().Where(r => r.Price == bestPrice).First();

			// The best result is kept as JSON on the task so later reminder messages can use the
			// price.
			task.BestResult = JsonConvert.SerializeObject(bestPriceResult);
			task.IsFoundResult = true;
			task.LastResultFoundDate = DateTime.Now;
			_repeatedTaskStore.UpdateTask(task);

			var bestPrice2 = bestPriceResult.PriceFormat;
			CreateBestPricePushNotification(task.Id, bestPrice2, query, itemRepeatedTask);
		}

		private void ChangeRepeatedQueryAndResult(RepeatedTask task)
		{
			// task query id is clone query
			var query = _flightQueryStore.GetQueryById(task.QueryId);
			// ParentId above zero marks a child copy. If the copy found results, the parent's
			// results and query are removed and the copy becomes standalone with ParentId -1.
			// Otherwise the copy is removed and the task points back to the parent.
			if (query.ParentId > 0)
			{
				var parentResultCount = _flightResultStore.GetResultCountByQueryId(query.ParentId);
				if (_flightResultStore.GetResultCountByQueryId(query.Id) > 0)
				{
					if (parentResultCount > 0)
					{
						_flightResultStore.DeleteResultByQueryId(query.ParentId);
					}

					_flightQueryStore.DeleteQueryById(query.ParentId) ;
					query.ParentId = -1;
					_flightQueryStore.UpdateQuery(query);
				}
				else // Delete the clone query
				{
					_flightQueryStore.DeleteQueryById(query.Id);
					task.QueryId = query.ParentId;
					_repeatedTaskStore.UpdateQueryId(task);
				}
			}
		}

		private void ShowNotificationTaskRunning(RepeatedTask task, FlightRepeatedQuery query)
		{
			var itemRepeatedTask = new ItemRepeatedTask
			{
				Delay = query.Settings.GetDelayForTwiceNotification(),
			    IsExistTask = IsExistTask(task.Id),
				IsRepeat = false,
				BestResult = task.BestResult,
				RequestID = String.Format("flight{0}searchProgress", task.Id)
			};

			// The twice date is updated before the notification is built; nothing is sent when the
			// settings say not to show it.
			if(query.Settings.IsShowTwiceNotification())
			{
				query.UpdateDateTwiceNotification();
				CreateTwicePushNotification(task, query, itemRepeatedTask);
			}
		}

		/// <summary>
		/// Also called by ManagerAllRepeatedSerach with prepared items. The buttons map action
		/// identifiers to localized labels.
		/// </summary>
		public void CreateTwicePushNotification(RepeatedTask task, FlightRepeatedQuery query, ItemRepeatedTask itemTask)
		{
			var taskId = task.Id;
			if (itemTask.IsExistTask)
			{
				var item = new PushNotificationItem
				{
					Title = TwiceNotificationTitle,
					Message = GetMessageForTwicePushNotification(task, query, itemTask.BestResult),
					Delay = itemTask.Delay,
					IsRepeat = itemTask.IsRepeat,
					RequestID = itemTask.RequestID,
					Buttons = new Dictionary<string, string>()
					{
						{"CancelIdentifier", AppResource.Cancel},{"OKIdentifier", AppResource.OK}
					}
				};

				var pushService = Mvx.IoCProvider.Resolve<IPushNotification>();

				pushService.Create(item);
			}
		}

		private string GetMessageForTwicePushNotification(RepeatedTask task, FlightRepeatedQuery query, String bestResult)
		{
			// The bestResult argument only picks the text; the values shown come from the task's
			// own BestPrice and last-search period.
			if (!String.IsNullOrEmpty(bestResult) && task.IsLastDateResultIncludedInPeriod())
			{
				var resultSerach = JsonConvert.DeserializeObject<FlightSearchResult>(task.BestResult);

				var message = BestPriceTwiceNotificationMessage;

				return String.Format(BestPriceTwiceNotificationMessage,
									 query.Settings.GetRemindTwiceMessage(),
									 task.GetPeriodLastSearch(),
									 query.ToShortString(),
									 task.BestPrice);
			} 

			return String.Format(TwiceNotificationMessage, query.Settings.GetRemindTwiceMessage());
		}

		public void CreateBestPricePushNotification(int taskId, string bestPrice, FlightQuery query, ItemRepeatedTask itemTask)
		{
			// The task is read again from the store; a missing task counts as disabled, so no
			// notification is sent.
			var enable = _repeatedTaskStore.GetTaskById(taskId)?.Enable == true;
			if (itemTask.IsExistTask && enable)
			{
				var item = new PushNotificationItem
				{
					Title = BestPriceNotificationTitle,
					Message = String.Format(BestPriceNotificationMessage, query.ToShortString(), bestPrice),
					Delay = 1,
					RequestID = itemTask.RequestID
				};

				var pushService = Mvx.IoCProvider.Resolve<IPushNotification>();
				pushService.Create(item);
			}
		}

		public void TaskEnable(RepeatedTask task, bool enable)
		{
            // The state is sent as the lower-cased enum name, for example ENABLE becomes "enable".
            RequrestServerService.Instance.ChangeTaskState(task, 
			                                               enable ? RepeatedTaskState.ENABLE.ToString().ToLower()
			                                               				: RepeatedTaskState.DISABLE.ToString().ToLower());   
			if(!enable)
			{
				DeletePushNotifications(task);
			}
		}

		private ItemRepeatedTask InitItemsLocalNotification(RepeatedTask task)
		{
			// Uses the "searchStart" key, the first one DeletePushNotifications removes.
			var itemRepeatedTask = new ItemRepeatedTask
			{
				Delay = task.GetDelayForNotification(),
				IsExistTask = IsExistTask(task.Id),
				IsRepeat = true,
				RequestID = String.Format("flight{0}searchStart", task.Id),
			};

			return itemRepeatedTask;
		}

		private void DeletePushNotifications(RepeatedTask task)
		{
			// The first two keys use the task id and the third uses the query id, matching how
			// each notification was created.
			var requestID = String.Format("flight{0}searchStart", task.Id);
			var pushService = Mvx.IoCProvider.Resolve<IPushNotification>();
			pushService.Delete(requestID);

			requestID = String.Format("flight{0}searchProgress", task.Id);
			pushService = Mvx.IoCProvider.Resolve<IPushNotification>();
			pushService.Delete(requestID);

			requestID = String.Format("flight{0}searchFoundPrice", task.QueryId);
			pushService = Mvx.IoCProvider.Resolve<IPushNotification>();
			pushService.Delete(requestID);
		}
	}
}
