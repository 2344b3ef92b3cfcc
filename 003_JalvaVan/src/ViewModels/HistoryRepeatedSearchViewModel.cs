/*
 * Lists the stored repeated search tasks and routes each action on a task to a per-type helper
 * chosen by the task's SearchPluginType. Key 1 maps to the flight helper and key 3 to the
 * rental-car helper. The constructor loads every task from RepeatedTaskStore and asks the helper
 * to fill each task's Query. Deleting, enabling and showing results all follow the same path: look
 * up the helper first, then update the store, the bound collection and, for deletes, the server.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.RequrestService;

namespace JalvaVan.ViewModels
{
    public class HistoryRepeatedSearchViewModel : BaseViewModel<object>
    {
        #region Properties

        /// <summary>
        /// Local store that is the source for Tasks; the constructor and InitFromBundle both reload
        /// from it.
        /// </summary>
        private RepeatedTaskStore _taskStore = new RepeatedTaskStore();

        public string TextAssistantsTasksTitle => AppResource.HistoryRepeatedViewTitleAssistantsTasks;
   
        public string TextNoTask => AppResource.TextNoTask;
        private MvxObservableCollection<RepeatedTask> _tasks = new MvxObservableCollection<RepeatedTask>();
        /// <summary>
        /// Replacing the whole collection raises a change notification; adding to or removing from
        /// it notifies through the observable collection itself.
        /// </summary>
        public MvxObservableCollection<RepeatedTask> Tasks { get => _tasks; set
            {
                _tasks = value;
                RaisePropertyChanged(() => Tasks);
            }
        }
        /// <summary>
        /// Helpers keyed by SearchPluginType. Every lookup indexes the dictionary directly, so a
        /// task with any other type throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, ViewModels.HistoryRepeatedViewModel.IHistoryRepeatedSearchViewModel> _historyViewModels = new Dictionary<int, ViewModels.HistoryRepeatedViewModel.IHistoryRepeatedSearchViewModel>();
        public string EmptyMessage => AppResource.EmptyAssistantTasks;
        #endregion

        #region Constructors

        public HistoryRepeatedSearchViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

            // The store must be read before UpdateQueryInTask, which walks this same collection.
            Tasks = new MvxObservableCollection<RepeatedTask>(_taskStore.GetAllTasks());

            _historyViewModels.Add(1, new ViewModels.HistoryRepeatedViewModel.FlightRepeatedSearchViewModel());
            _historyViewModels.Add(3, new ViewModels.HistoryRepeatedViewModel.RentalCarRepeatedSearchViewModel());

            UpdateQueryInTask(Tasks);
        }

        /// <summary>
        /// Writes each task's Query in place from its helper, so the bound items change without the
        /// collection being replaced.
        /// </summary>
        private void UpdateQueryInTask(MvxObservableCollection<RepeatedTask> tasks)
        {
            foreach (RepeatedTask task in tasks)
            {
                var modol = _historyViewModels[task.SearchPluginType];

                task.Query = modol.GetSearchQuery(task);
            }
        }

        /// <summary>
        /// The bundle deletes the task whose Id matches (a reminder's id, flight{taskId}searchProgress,
        /// carries the task id, handed on as queryId), but only when both keys parse and isDelete is true.
        /// </summary>
        protected override void InitFromBundle(IMvxBundle parameters)
        {
            if (parameters.Data.ContainsKey("queryId") 
                && parameters.Data.ContainsKey("isDelete") 
                && Boolean.TryParse(
                    parameters.Data["isDelete"], out bool isDelete)
                && Int32.TryParse(parameters.Data["queryId"], out int queryId))
            {
                try
                {
                    if (isDelete && queryId> -1)
                    {
                        // The task is looked up only in the in-memory Tasks, so an empty
                        // collection is reloaded first; otherwise DeleteTask would find nothing
                        // and return.
                        if (Tasks.Count == 0)
                        {
                            Tasks = new MvxObservableCollection<RepeatedTask>(_taskStore.GetAllTasks());
                        }
                        DeleteTask(queryId);
                    }
                }
                catch (Exception ex)
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "HistoryRepeatedSearchViewModel InitFromBundle is failes", true);
                }
            }
        }
#endregion
        /// <summary>
        /// Matches on Id when taskId is above -1, otherwise on QueryId when queryId is above -1;
        /// with both at -1, or with no match, nothing happens. Only the first match is removed. The
        /// steps run in order: the helper's cleanup, the store delete, the removal from the bound
        /// list, then a server state change with "delete", which is the enum name lower-cased.
        /// </summary>
        private void DeleteTask(int taskId, int queryId = -1)
        {
            IEnumerable<RepeatedTask> taskItems = null;
            if (taskId > -1)
            {
                taskItems = Tasks.Where((t) => t.Id == taskId);
            }
            else if (queryId> -1)
            {
                taskItems = Tasks.Where((t) => t.QueryId == queryId);
            }

            if (taskItems == null||!taskItems.Any())
            {
                return;
            }

            RepeatedTask taskItem = taskItems.First();
            _historyViewModels[taskItem.SearchPluginType].DeleteTask(taskItem);
            _taskStore.Delete(taskItem);
            Tasks.Remove(taskItem);
            RequrestServerService.Instance.ChangeTaskState(taskItem, RepeatedTaskState.DELETE.ToString().ToLowerInvariant());
        }
        #region Edit Task
        /// <summary>
        /// Only asks for confirmation here; the task is deleted only if the user accepts the
        /// dialog.
        /// </summary>
        public void DeleteTaskById(int taskId)
        {
            var optinons = new AlertOptionItem();
            optinons.Title = "";
            optinons.Message = AppResource.DeleteQuestionText;
            optinons.AcceptButtonTitle = AppResource.OK;
            optinons.CancelButtonTitle = AppResource.Cancel;
            var actionSheet = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
            actionSheet.Item = optinons;

            optinons.OnAcceptClick += (sender) =>
            {
                DeleteTask(taskId, -1);
            };

            actionSheet.Show();
        }

        /// <summary>
        /// First() throws if no task has this Id. The flag is set on the in-memory item before the
        /// store update, and the helper is told last.
        /// </summary>
        public void OnTaskEnable(bool enable, int taskId)
        {
            var taskItem = Tasks.Where(t => t.Id == taskId).First();
            taskItem.Enable = enable;
            _taskStore.UpdateEnableTask(taskItem);
            _historyViewModels[taskItem.SearchPluginType].EnableTask(taskItem, enable);
        }
        #endregion
        /// <summary>
        /// The helper rebuilds the SearchQuery for the task; a null query makes
        /// ShowResultViewByQueryId return without navigating.
        /// </summary>
        public void ShowResults(RepeatedTask task)
        {
            var query = _historyViewModels[task.SearchPluginType].GetSearchQueryById(task);

            ShowResultViewByQueryId(query, task);
        }

        protected void ShowResultViewByQueryId(SearchQuery query, RepeatedTask task)
        {
            if (query==null)
            {
                return;
            }
            var historyViewModel = _historyViewModels[task.SearchPluginType];
            // Results are fetched by the query's Id and sent to the helper's view together with
            // the query.
            var searchResults = historyViewModel.GetResultsByQueryId(query.Id);
            var parameter = new SearchResultsWithQuery()
            {
                Results = searchResults,
                Query = query
            };
            historyViewModel.ShowResultView(this, parameter);
        }

        public bool IsExistTasks()
        {
            return Tasks.Count > 0;
        }
    }
}
