/*
 * Schedules the stored repeated searches. StartCheck loads the open tasks from the store, saves
 * each one as not started, and then hands it to StartTimerSearch. That method runs the search at
 * once if the start time has passed, or arms a timer for the time still left. StartSearch drops
 * the task's pending id and starts a flight or rental-car repeated search as a background task,
 * picked by the task's plugin type.
 */
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Timer;
using System;
using System.Collections.Generic;
using JalvaVan.BackgroundThread;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Services.RepeatedService
{
    public class CheckerRepeatedSearch
    {
        public delegate void TimerCallback(RepeatedTask task);

        private static readonly object SyncRoot = new object();
        private static volatile CheckerRepeatedSearch _instance;
        private RepeatedTaskStore _repeatedTaskStore = new RepeatedTaskStore();

        /// <summary>
        /// Ids of tasks that have a timer pending. StartTimerSearch checks this list so that a
        /// second StartCheck does not arm a second timer for the same task. StartSearch removes the
        /// id when the search begins.
        /// </summary>
        private List<int> _taskId = new List<int>();
        /// <summary>
        /// Lazily created single instance. The unlocked null check is the fast path, and the second
        /// check inside the lock keeps two threads from both constructing one.
        /// </summary>
        public static CheckerRepeatedSearch Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (SyncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new CheckerRepeatedSearch();
                    }
                }

                return _instance;
            }
        }

        public void StartCheck()
        {
            Logs.LogInfo("StartCheck start");
            var tasks = _repeatedTaskStore.GetAllOpeningTasks();
            Logs.LogInfo($"StartCheck task.Count:{tasks.Count}");
            foreach (var task in tasks)
            {
                // Each open task is reset to not started and saved before it is rescheduled.
                task.Started = false;
                _repeatedTaskStore.UpdateStateStarted(task);
                StartTimerSearch(task);
            }
        }

        private void StartTimerSearch(RepeatedTask task)
        {
            // The value is positive when the start lies ahead. A start 30 seconds from now gives
            // 30 s, so the timer below waits 30000 ms. A start that has already passed gives a
            // negative value and runs the search at once.
            var diff = task.StartDateTime - DateTime.Now;
            Logs.LogInfo($"StartTimerSearch taskId={task.Id} second {diff.TotalSeconds}");
            if (diff.TotalSeconds < 0)
            {
                StartSearch(task);
                Logs.LogInfo($"StartTimerSearch taskId={task.Id} StartSearch");
            }
            else
            {
                if (!_taskId.Contains(task.Id))
                {
                    var timer = new Timer(StartSearch, task, (int)diff.TotalMilliseconds, -1);
                    timer.Start();
                    _taskId.Add(task.Id);
                    Logs.LogInfo($"StartTimerSearch start timer for taskId {task.Id}");
                }
            }
        }

        private void StartSearch(object param)
        {
            var task = param as RepeatedTask;
            if (_taskId.Contains(task.Id))
            {
                Logs.LogInfo($"StartTimerSearch remove taskId {task.Id}");
                _taskId.Remove(task.Id);
            }

            if (task != null)
            {
                // Only types 1 and 3 start a search, and any other type is ignored. The task id
                // goes to the background task as text.
                if (task.SearchPluginType == 1)
                {
                    Mvx.IoCProvider.Resolve<IBackgroundTask>().StartTask(new FlightManagerRepeatedSearch(), task.Id.ToString());
                }
                else if (task.SearchPluginType == 3)
                {
                    Mvx.IoCProvider.Resolve<IBackgroundTask>().StartTask(new RentalCarManagerRepeatedSearch(), task.Id.ToString());
                }
            }
        }

    }
}
