/*
 * Shows rental car search results and lets the user narrow them by car class. Prepare is called
 * directly or from InitFromBundle after a JSON payload is deserialized. It stores the query,
 * copies the results into a full list and a displayed list, and builds group filter entries: tag 0
 * named ALL, then one entry per distinct CarClass in order of first appearance. GroupFilterCommand
 * takes a tag and replaces CarsResults with either the full list or that group's results.
 * ShowDetailView opens the chosen displayed car's RentalUrl in the browser.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.Models.RentalCar;
using JalvaVan.Models.RentalCar.Filter;
using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels.RentalCar
{
    public class ResultRentalCarViewModel : BaseOpenBrowserViewModel<SearchResultsWithQuery>
    {
        /// <summary>
        /// Holds the unfiltered results. Grouping always builds a new CarsResults collection from
        /// this list, so grouping never changes the list itself.
        /// </summary>
        protected MvxObservableCollection<RentalCarResult> _allCarsResults = new MvxObservableCollection<RentalCarResult>();
        private MvxObservableCollection<RentalCarResult> _carsResults = new MvxObservableCollection<RentalCarResult>();
        private ICommand _groupFilterCommand;
        protected RentalCarQuery _query;

        public ResultRentalCarViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        public string TextMap
        {
            get { return AppResource.Map; }
        }

        public string QueryInfoText
        {
            get
            {
                // GetQueryInfo calls ToString on the query, so reading this before Prepare has set
                // _query throws NullReferenceException. The fallback only covers a null ToString
                // result.
                var queryInfo = GetQueryInfo(_query);
                return queryInfo ?? "";
            }
        }

        private string GetQueryInfo(RentalCarQuery query)
        {
            return query.ToString();
        }

        public MvxObservableCollection<RentalCarResult> CarsResults
        {
            get => _carsResults;
            // Raises a change notification on every assignment, even for the same collection.
            // Prepare writes the backing field directly and so raises none.
            set
            {
                _carsResults = value;
                RaisePropertyChanged(() => CarsResults);
            }
        }
        
        public ICommand GroupFilterCommand
        {
            get
            {
                _groupFilterCommand = _groupFilterCommand
                                      ?? new MvxCommand<int>(tag => { GroupFilterExecute(tag); });
                return _groupFilterCommand;
            }
        }

        private void GroupFilterExecute(int tag)
        {
            // Tag 0 shows a fresh copy of all results, and tags outside the list are ignored.
            // Example: classes Compact, SUV, Compact give ALL at 0, Compact at 1 and SUV at 2. Tag
            // 2 passes the full list and the name SUV to that entry's filter and shows whatever it
            // returns.
            if (tag == 0)
            {
                CarsResults = new MvxObservableCollection<RentalCarResult>(_allCarsResults);
                return;
            }
            if (tag < 0 || tag >= GroupFilters.Count())
                return;
            var filter = GroupFilters[tag];
            var results = filter.Filter.GroupResults(_allCarsResults.ToList(), filter.Name);
            CarsResults = new MvxObservableCollection<RentalCarResult>(results);
        }

        /// <summary>
        /// GroupFilterExecute uses a tag as an index into this list. That works because
        /// InitGroupFilter appends the entries in tag order, starting at 0.
        /// </summary>
        public List<RentalCarGroupFilterItem> GroupFilters { get; set; } = new List<RentalCarGroupFilterItem>();

        protected override void InitFromBundle(IMvxBundle parameters)
        {
            // Without the jsonRes key nothing happens; a failed deserialization is logged with the
            // flag set to true.
            if (parameters.Data.ContainsKey("jsonRes"))
            {
                try
                {
                    var searchQuery = JsonConvert.DeserializeObject<RentalCarResultsWithQuery>(parameters.Data["jsonRes"]);
                    var searchResult = new SearchResultsWithQuery();
                    searchResult.Query = searchQuery.Query;
                    searchResult.Results = searchQuery.ResultList;
                    Prepare(searchResult);
                }
                catch (System.Exception ex)
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultRentalCarViewModel InitFromBundle is failes", true);
                }
            }
        }

        public override void Prepare(SearchResultsWithQuery parameter)
        {
            try
            {
                var result = parameter as SearchResultsWithQuery;
                // A query that is not a RentalCarQuery makes this cast throw. The exception is
                // logged, and the lists stay as they were.
                _query = (RentalCarQuery)result.Query;
                Title = PrepareTitle(_query);
                var list = result.Results as List<RentalCarResult>;
                // Two separate collections are built from the same list, so grouping can replace
                // the displayed one while the full one stays intact.
                _carsResults = new MvxObservableCollection<RentalCarResult>(list);
                _allCarsResults = new MvxObservableCollection<RentalCarResult>(list);
                InitGroupFilter(_allCarsResults);
            }
            catch (System.Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultRentalCarViewModel Prepare is failed", false);
            }
        }

        private void InitGroupFilter(MvxObservableCollection<RentalCarResult> allCarsResults)
        {
            var tag = 0;
            GroupFilters.Add(new RentalCarGroupFilterItem
            {
                Filter = new CarClassGroupFilter(),
                Name = "ALL",
                Tag = tag,
            });
            tag++;
            // GroupBy keeps the order in which each CarClass first appears, and that order sets
            // the tags.
            foreach (var group in allCarsResults.GroupBy(r => r.CarClass))
            {
                GroupFilters.Add(new RentalCarGroupFilterItem
                {
                    Filter = new CarClassGroupFilter(),
                    Name = group.Key,
                    Tag = tag,
                });
                tag++;
            }
        }

        private string PrepareTitle(RentalCarQuery query)
        {
            return query.Location ?? "";
        }

        public void OnBack()
        {
            Close();
        }

        public void ShowDetailView(int row)
        {
            IsLoading = true;
            // The row indexes the displayed, possibly filtered, collection rather than the full
            // list.
            var car = CarsResults[row];
            OpenResultInBrowser(car.RentalUrl);
            IsLoading = false;
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
        }
    }
}
