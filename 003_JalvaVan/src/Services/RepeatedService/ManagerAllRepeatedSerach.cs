/*
 * Builds sample tasks, queries and results, and sends each kind of repeated-search notification
 * from them at once through a FlightManagerRepeatedSearch instance. The FakeData methods build a
 * task whose BestResult holds a serialized sample result, plus a query with reminder settings of a
 * chosen type. The CreateTaskSend methods take such a task and query and build notification items
 * with IsExistTask already true, so the existence check in the called methods passes without a
 * stored task. Each item has its own RequestID, built from the task id and a suffix, so the
 * notifications are created under separate keys.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using JalvaVan.Models;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Resources.Language;

using JalvaVan.Helpers;
using JalvaVan.Models.Flight.FlightResultFilter;
using JalvaVan.Models.Flight;

namespace JalvaVan.Services.RepeatedService
{
	public class ManagerAllRepeatedSerach
	{
		/// <summary>
		/// All notifications go through this one instance, so they use its default resource titles
		/// and messages.
		/// </summary>
		private FlightManagerRepeatedSearch _managerRepeatedSearch = new FlightManagerRepeatedSearch();

		/// <summary>
		/// Sends four notifications: the start notice, the best price, and the reminder both with
		/// and without a best result.
		/// </summary>
		public void CreateTaskSendAllNotifications(RepeatedTask task, FlightRepeatedQuery query)
		{
			var itemLocal = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = task.BestResult,
				RequestID = String.Format($"{task.Id}startSerach"),
			};

			var itemBestPrice = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = task.BestResult,
				RequestID = String.Format($"{task.Id}foundPrice"),
			};

			var itemTwiceNotification = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = task.BestResult,
				RequestID = String.Format($"{task.Id}serachProgress"),
			};

			var itemTwiceNotificationNoResult = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = null,
				RequestID = String.Format($"{task.Id}serachProgressNoResult"),
			};

			// The price text for the best-price notification comes from the deserialized sample
			// result.
			var searchResult = JsonConvert.DeserializeObject<FlightSearchResult>(task.BestResult);
			if (task != null)
			{
				_managerRepeatedSearch.CreateLocalDelayedPushNotification(task, query, itemLocal);
				// Unlike the other calls, this one checks the task store, so it shows only if a
				// task with this id is stored and enabled.
				_managerRepeatedSearch.CreateBestPricePushNotification(task.Id, searchResult.PriceFormat, query, itemBestPrice);
				// A non-empty BestResult can choose the best-price reminder text, if the last
				// result date falls within the period; the null BestResult in the next call always
				// gives the plain reminder text.
				_managerRepeatedSearch.CreateTwicePushNotification(task, query, itemTwiceNotification);
				_managerRepeatedSearch.CreateTwicePushNotification(task, query, itemTwiceNotificationNoResult); // No result
			}
		}

		/// <summary>
		/// Same pair of reminders as above, under keys with a "Daily" suffix.
		/// </summary>
		public void CreateTaskSendRemindDailyNotifications(RepeatedTask task, FlightRepeatedQuery query)
		{
			var itemTwiceNotification = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = task.BestResult,
				RequestID = String.Format($"{task.Id}serachProgressDaily"),
			};

			var itemTwiceNotificationNoResult = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = null,
				RequestID = String.Format($"{task.Id}serachProgressDailyNoResult"),
			};

			if (task != null)
			{
				_managerRepeatedSearch.CreateTwicePushNotification(task, query, itemTwiceNotification);
				_managerRepeatedSearch.CreateTwicePushNotification(task, query, itemTwiceNotificationNoResult); // No result
			}
		}

		/// <summary>
		/// Same pair of reminders as above, under keys with a "Weekly" suffix.
		/// </summary>
		public void CreateTaskSendRemindWeeklyNotifications(RepeatedTask task, FlightRepeatedQuery query)
		{
			var itemTwiceNotification = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = task.BestResult,
				RequestID = String.Format($"{task.Id}serachProgressWeekly"),
			};

			var itemTwiceNotificationNoResult = new ItemRepeatedTask
			{
				Delay = 1,
				IsExistTask = true,
				IsRepeat = false,
				BestResult = null,
				RequestID = String.Format($"{task.Id}serachProgressWeeklyNoResult"),
			};

			if (task != null)
			{
				_managerRepeatedSearch.CreateTwicePushNotification(task, query, itemTwiceNotification);
				_managerRepeatedSearch.CreateTwicePushNotification(task, query, itemTwiceNotificationNoResult); // No result
			}
		}

		/// <summary>
		/// The sample tasks differ in how far back LastResultFoundDate is set and in the reminder
		/// type of their query; that date feeds IsLastDateResultIncludedInPeriod when the reminder
		/// text is chosen.
		/// </summary>
		public RepeatedTask FakeDataRepeatedTaskTwice()
		{
			var testsearchResult = FakeDataFlightSearchResult();
			var newTask = new FlightRepeatedTask
			{
				Id = 1,
				BestResult = JsonConvert.SerializeObject(testsearchResult),
				IsFoundResult = true,
				LastResultFoundDate = DateTime.Now.AddHours(-6),
				Enable = true,
				QueryId = 2,
				Query = FakeDataFlightRepeatedQueryRemindTwice()
			};

			return newTask;
		}

		public RepeatedTask FakeDataRepeatedTaskWeekly()
		{
			var testsearchResult = FakeDataFlightSearchResult();
			var newTask = new FlightRepeatedTask
			{
				Id = 1,
				BestResult = JsonConvert.SerializeObject(testsearchResult),
				IsFoundResult = true,
				LastResultFoundDate = DateTime.Now.AddDays(-6),
				Enable = true,
				QueryId = 2,
				Query = FakeDataFlightRepeatedQueryRemindWeekly()
			};

			return newTask;
		}

		public RepeatedTask FakeDataRepeatedTaskDaily()
		{
			var testbestResult = new FlightSearchResult();
			var testsearchResult = FakeDataFlightSearchResult();
			var newTask = new FlightRepeatedTask
			{
				Id = 1,
				BestResult = JsonConvert.SerializeObject(testsearchResult),
				IsFoundResult = true,
				LastResultFoundDate = DateTime.Now.AddHours(-23),
				Enable = true,
				QueryId = 2,
				Query = FakeDataFlightRepeatedQueryRemindDaily()
			};

			return newTask;
		}

		/// <summary>
		/// The three sample queries differ only in Id and RemindTwiceType.
		/// </summary>
		public FlightRepeatedQuery FakeDataFlightRepeatedQueryRemindTwice()
		{
			var query = new FlightRepeatedQuery
			{
				Id = 1,
				AdultsCount = 1,
				CabinClass = FlightClassType.ECONOMY,
				ChildrenCount = 0,
				FlightType = FlightQueryType.ROUNDTRIP,
				IsNonStop = false,
				SeniorsCount = 0,
				QueryType = SearchQueryType.REPEATED_QUERY,
				FlightTrips = FakeDataFlightQueryTrip(),
				Settings = FakeDataFlightRepeatedQuerySettings(RemindTwiceType.TWICE_A_DAY)
			};

			return query;
		}

		public FlightRepeatedQuery FakeDataFlightRepeatedQueryRemindDaily()
		{
			var query = new FlightRepeatedQuery
			{
				Id = 2,
				AdultsCount = 1,
				CabinClass = FlightClassType.ECONOMY,
				ChildrenCount = 0,
				FlightType = FlightQueryType.ROUNDTRIP,
				IsNonStop = false,
				SeniorsCount = 0,
				QueryType = SearchQueryType.REPEATED_QUERY,
				FlightTrips = FakeDataFlightQueryTrip(),
				Settings = FakeDataFlightRepeatedQuerySettings(RemindTwiceType.DAILY)
			};

			return query;
		}
		public FlightRepeatedQuery FakeDataFlightRepeatedQueryRemindWeekly()
		{
			var query = new FlightRepeatedQuery
			{
				Id = 3,
				AdultsCount = 1,
				CabinClass = FlightClassType.ECONOMY,
				ChildrenCount = 0,
				FlightType = FlightQueryType.ROUNDTRIP,
				IsNonStop = false,
				SeniorsCount = 0,
				QueryType = SearchQueryType.REPEATED_QUERY,
				FlightTrips = FakeDataFlightQueryTrip(),
				Settings = FakeDataFlightRepeatedQuerySettings(RemindTwiceType.WEEKLY)
			};

			return query;
		}

		/// <summary>
		/// Two trips make up the round trip: out, then back with the two airports swapped.
		/// </summary>
		public List<FlightQueryTrip> FakeDataFlightQueryTrip()
		{
			var listFlightQueryTrip = new List<FlightQueryTrip>
			{
				new FlightQueryTrip
				{
					Date = DateTime.Parse("12/26/2017 12:00:00 AM"),
					DestinationAirportCode = "WAS",
					Id = 2,
					IsNonStop = false,
					OriginAirportCode = "LAS",
					QueryId = 2,
				},
				new FlightQueryTrip
				{
					Date = DateTime.Parse("1/9/2018 12:00:00 AM"),
					DestinationAirportCode = "LAS",
					Id = 2,
					IsNonStop = false,
					OriginAirportCode = "WAS",
					QueryId = 2,
				}
			};

			return listFlightQueryTrip;
		}

		/// <summary>
		/// The limit of 300 is above the sample price of 176, so the sample result would pass the
		/// price filter used in OnSearchFinish.
		/// </summary>
		public FlightRepeatedQuerySettings FakeDataFlightRepeatedQuerySettings(RemindTwiceType typeRemind)
		{
			var settings = new FlightRepeatedQuerySettings
			{
				Id = 1,
				QueryId = 2,
				LimitPrice = 300,
				CurrencyCode = "USD",
				IsRemindTwice = true,
				RemindTwiceTypeValue = typeRemind
			};

			return settings;
		}

		public FlightSearchResult FakeDataFlightSearchResult()
		{
			var result = new FlightSearchResult
			{
				Id = 1024,
				QueryId = 1,
				Carrier = null,
				CarrierId = 322,
				CabinClass = FlightClassType.ECONOMY,
				CurrencyCode = "USD",
				DepartureDateTime = DateTime.Parse("12/26/2017 10:54:00 PM"),
				FlightType = FlightQueryType.ROUNDTRIP,
				Price = 176,
				Trips = FakeDataTripInfo()
			};

			return result;
		}


		/// <summary>
		/// Two legs matching the two query trips; times and durations are kept as strings here.
		/// </summary>
		public List<TripInfo> FakeDataTripInfo()
		{
			var tripInfoList = new List<TripInfo>
			{
				new TripInfo
				{
					ArrivalAirport = "IAD",
					ArrivalDateTime = "12/27/2017 4:30:00 AM",
					Carrier = null,
					CarrierId = -1,
					DepartureAirport = "LAS",
					DepartureDateTime = "12/26/2017 8:54:00 PM",
					Duration = "276",
					StopDuration = null,
					FlightNumber = "1148",
					Id = 0,
					ResultId = 188,
					Stops = "0",
					TripNumber = 0
				},
				new TripInfo
				{
					ArrivalAirport = "LAS",
					ArrivalDateTime = "1/10/2018 12:56:00 AM",
					Carrier = null,
					CarrierId = -1,
					DepartureAirport = "IAD",
					DepartureDateTime = "1/9/2018 10:31:00 PM",
					Duration = "325",
					StopDuration = null,
					FlightNumber = "1149",
					Id = 0,
					ResultId = 188,
					Stops = "0",
					TripNumber = 0
				}
			};

			return tripInfoList;
		}
	}
}
