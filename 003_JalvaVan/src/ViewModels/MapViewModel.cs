/*
 * Map screen view model that only keeps the MapItem passed in at navigation as Item, so the view
 * can read it.
 */
using System;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;
using JalvaVan.Models.Map;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.ViewModels
{
    public class MapViewModel : BaseViewModel<MapItem>
    {
        #region Properties

        public MapItem Item { get; set; }

        #endregion

        #region Constructors
        public MapViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

        }
        #endregion
        #region Public methods
        /// <summary>
        /// Stores the navigation parameter unchanged; a null parameter just leaves Item null. Any
        /// exception is logged and not rethrown.
        /// </summary>
        public override void Prepare(MapItem parameter)
        {
            try
            {
                var item = parameter;
                Item = item;
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "MapViewModel Prepare is failed", false);
            }
        }
        #endregion
    }
}
