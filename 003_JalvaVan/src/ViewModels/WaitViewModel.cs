/*
 * Shows progress for one running search. Prepare hooks the manager service's finish event and
 * starts the search, the "saveResult" event updates the live count and its label, and Stop or
 * Cancel end the search early. On finish, results are fetched on a background task. Either a
 * no-results alert appears, or the first stored simple query is deleted and the results go to
 * ShowResultView. ShowResultView and ShowQueryViewModel are empty here, and nothing in this class
 * assigns _managerService or _dbQueryStory, so derived view models supply these.
 */
namespace JalvaVan.ViewModels
{
    using System;
    using System.Windows.Input;
    using System.Threading.Tasks;
    using MvvmCross;
    using JalvaVan.Resources.Language;
    using Microsoft.Extensions.Logging;
    using MvvmCross.Binding.Extensions;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using MvvmCrossLib.EventFirer;
    using MvvmCrossLib.Helper.Logs;
    using MvvmCrossLib.Model.UI;
    using MvvmCrossLib.UI;
    using JalvaVan.Helpers;
    using JalvaVan.Models.BaseSearchObject;
    using JalvaVan.Services.DataStore.Base;
    using JalvaVan.Services.DataStore.Hotels;
    using JalvaVan.Services.BaseSearchService;

    public class WaitViewModel : BaseViewModel<SearchQuery>
    {
        protected IQueryStory _dbQueryStory;
        protected BaseManagerService _managerService;
        protected SearchQuery _query;
        private int _countResult;
        private ICommand _stopCommand;
        private ICommand _cancelCommand;

        /// <summary>
        /// Starts true and is cleared by Stop, Cancel or unsubscription, so each command acts at
        /// most once and neither acts after the view has unsubscribed.
        /// </summary>
        public bool IsSearching { get; protected set; } = true;

        public string TextFound => AppResource.Found + ":";

        public string TextResult => AppResource.WaitViewResult;

        public string TextResultsEndA => AppResource.WaitViewResultEndA;


        public string TextResultsEnd => AppResource.WaitViewResultEnd;

        public string TextEnoughResults => AppResource.EnoughResultsText;

        public string TextPlease => AppResource.Please + ",";

        public string TextStop => AppResource.Stop;

        public string TextCancel => AppResource.Cancel;

        public string TextSearching => AppResource.Searching + "...";

        public string TextNoResultFoundAlert => AppResource.NoResultsFoundAlert;


        public int CountResult
        {
            get { return _countResult; }
            set
            {
                _countResult = value;
                RaisePropertyChanged(() => CountResult);
            }
        }

        /// <summary>
        /// Starts with the plural form for the language active when the view model is created, and
        /// keeps it until the first count arrives.
        /// </summary>
        private string _textResult = AppResource.WaitViewResultEnd;
        public string TextResultLabel
        {
            get
            {
                return _textResult;
            }
            set
            {
                _textResult = value;
                RaisePropertyChanged(() => TextResultLabel);
            }
        }

        public ICommand StopCommand
        {
            get
            {
                return _stopCommand ?? (_stopCommand = new MvxCommand(StopSearchExecute));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new MvxCommand(CancelSearchExecute));
            }
        }

        /// <summary>
        /// Cancel ends the search in the manager service and closes this view. Stop below only
        /// stops the search and keeps the view open.
        /// </summary>
        private void CancelSearchExecute()
        {
            if (IsSearching)
            {
                IsSearching = false;
                _managerService.CancelSearch();
                Close(this);
            }
        }

        private void StopSearchExecute()
        {
            if (IsSearching)
            {
                IsSearching = false;
                _managerService.StopSearch();
            }
        }

        public WaitViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        { }

        /// <summary>
        /// Subscribes to OnSearchFinish before starting the search so the finish is not missed, and
        /// keeps _query for the later lookup by its Id. Any exception here, including one from an
        /// unset _managerService, is logged and not rethrown.
        /// </summary>
        public override void Prepare(SearchQuery parameter)
        {
            try
            {
                var query = parameter;
                _query = query;
                _managerService.OnSearchFinish += OnSearchFinish;
                _managerService.StartSearch(query);
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "WaitViewModel Prepare is failed");
            }
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SafePartnerEventFirer.Instance.Subscribe("saveResult", OnAddResult);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            // Detaching the finish handler and clearing IsSearching stop a search that ends after
            // the view goes away from acting on this view model.
            _managerService.OnSearchFinish -= OnSearchFinish;
            IsSearching = false;
            SafePartnerEventFirer.Instance.UnSubscribe("saveResult", OnAddResult);
        }

        private void OnAddResult(object sender, MvvmCrossLib.EventFirer.EventArgs<object> e)
        {
            // The event value must be a boxed int holding the running count. The label is set from
            // it before the count, and both are set on the main thread.
            var count = (int)e.Value;
            InvokeOnMainThread(() =>
                {
                    TextResultLabel = GetWordEnd(count);
                    CountResult = count;
                }
            );
        }

        private void OnSearchFinish()
        {
            // Runs on a background task so the result query does not block the caller. With zero
            // results, the no-results alert is shown and nothing is deleted or displayed.
            Task.Run(() =>
            {
                var results = _managerService.GetResultsByQueryId(_query.Id);
                if (results.Count() == 0)
                {
                    ShowAlertNoResult();
                    return;
                }

                DeleteFirstQuery();
                var resultsWithQuery = new SearchResultsWithQuery()
                {
                    Query = _query,
                    Results = results
                };
                ShowResultView(resultsWithQuery);
            });
        }

        protected virtual void ShowResultView(SearchResultsWithQuery resultsWithQuery)
        {

        }

        private void DeleteFirstQuery()
        {
            _dbQueryStory.DeleteFirstQuery(SearchQueryType.SIMPLE_QUERY);
        }

        private void ShowAlertNoResult()
        {
            var alertItem = new AlertOptionItem();
            alertItem.Title = "";
            alertItem.Message = TextNoResultFoundAlert;
            alertItem.CancelButtonTitle = "OK";
            var actionSheet = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
            actionSheet.Item = alertItem;
            // Pressing OK closes this view and then calls ShowQueryViewModel, so a derived class
            // can return to its query screen.
            alertItem.OnCancelClick += sender =>
            {
                Close(this);
                ShowQueryViewModel();
            };
            actionSheet.Show();
        }

        protected virtual void ShowQueryViewModel()
        {
            
        }

        /// <summary>
        /// Picks the label that follows the count. In Russian, values of 11 to 19 modulo 100 and
        /// multiples of ten take TextResultsEnd, endings of 1 take TextResult, and endings of 2 to
        /// 4 take TextResultsEndA. For example, 112 gives TextResultsEnd, 21 gives TextResult and
        /// 23 gives TextResultsEndA. Endings of 5 to 9 fall through to the general rule used for
        /// other languages: 1 gives TextResult, while 0 and anything above 1 give TextResultsEnd.
        /// </summary>
        private string GetWordEnd(int number)
        {
            if (Helpers.Settings.Language.Equals("ru"))
            {
                if (number % 100 > 10 && number % 100 < 20)
                {
                    return TextResultsEnd;
                }
                else
                {
                    if (number % 10 == 0)
                    {
                        return TextResultsEnd;
                    }
                    else
                    {
                        if (number % 10 == 1)
                        {
                            return TextResult;
                        }
                        if (number % 10 > 1 && number % 10 < 5)
                        {
                            return TextResultsEndA;
                        }
                    }
                }
            }

            if (number == 0 || number > 1)
            {
                return TextResultsEnd;
            }
            return TextResult;
        }
    }
}
