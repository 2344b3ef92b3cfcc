/*
 * Detail screen for a single flight search result: it keeps the result passed in through
 * navigation and sends that same result to the base class's browser purchase when the user buys.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCrossLib.Helper.Logs;
using System;
using JalvaVan.Models;

namespace JalvaVan.ViewModels
{
    public class ResultDetailViewModel : BaseFlightResultViewModel<FlightSearchResult>
    {
        #region Properties
        private FlightSearchResult _result;
        public FlightSearchResult Result { get => _result; set => _result = value; }

        #endregion

        #region Constructors

        public ResultDetailViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Stores the parameter unchanged; any exception is logged and not rethrown.
        /// </summary>
        public override void Prepare(FlightSearchResult parameter)
        {
            try
            {
                var ressult = parameter;
                Result = ressult;
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultDetailViewModel Prepare is failed", false);
            }
        }

        /// <summary>
        /// Uses whatever Prepare stored, so it should only be called after Prepare.
        /// </summary>
        public void BuyTicket()
        {
            BuyTicketViaBrowser(Result);
        }
        #endregion
    }
}
