/*
 * Lists the flight results of one GroupResults group under the group's name, and opens the detail
 * screen for a tapped row. The list handling, labels and buying flow come from
 * BaseFlightResultViewModel.
 */
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels
{
    public class ResultAirlineViewModel :
        BaseFlightResultViewModel<GroupResults>
    {
        public string GroupName { get; set; }

        public override string TextDetailButton => AppResource.DetailInfoButton;

        #region Constructor

        public ResultAirlineViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        public override void Prepare(GroupResults parameter)
        {
            try
            {
                var group = parameter;
                GroupName = group.GroupName;
                // The cast requires Results to be a List. Any other collection type throws, the
                // exception is caught and logged, and the result list stays empty.
                SetFlightResults((System.Collections.Generic.List<FlightSearchResult>)group.Results);
            }
            catch (System.Exception ex)
            {
                Logs.LogEx(ex, "FlightSegmentsTableViewModel Prepare is failed");
            }
        }
        #endregion Constructor

        #region Command

        private ICommand _showDetailResult;
        /// <summary>
        /// The command parameter is the row index of the tapped result.
        /// </summary>
        public ICommand ShowDetailResult => _showDetailResult ?? (_showDetailResult = new MvxCommand<int>((param) => ShowDetailResultExecute(param)));

        /// <summary>
        /// An out-of-range index gives null from GetResultByIndex, and that null is still passed as
        /// the navigation parameter.
        /// </summary>
        private void ShowDetailResultExecute(int indexResult)
        {
            var result = GetResultByIndex(indexResult);
            ShowViewModel<ResultDetailViewModel, FlightSearchResult>(result);
        }

        #endregion Command
    }
}
