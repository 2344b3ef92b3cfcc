/*
 * Flight-specific search manager. It registers the flight search providers with their capability
 * flags and matches result carriers against the local airline table. It also reuses stored queries
 * that already have results. The public capability and URL helpers find the provider entry whose
 * TypeService equals the result's ServiceName. They assume such an entry was registered in
 * SetupServices, because they read it without checking. The result and query stores used here are
 * assigned in the constructor, and PrepareQuery relies on the query store being a
 * FlightQueryStore.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCrossLib.Payments.Kiwi.Model;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.SearchServiceObject;
using JalvaVan.Services.BaseSearchService;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Base;
using JalvaVan.Services.FlightSearchServices;

namespace JalvaVan.Services
{
    public class ManagerFlightService : BaseManagerService
    {
        /// <summary>
        /// UpdatePriority uses this to look up carriers in the local airline table and save new
        /// ones.
        /// </summary>
        ManagerAirlineService _airlineService = new ManagerAirlineService();

        public ManagerFlightService()
        {
            // PrepareQuery needs both stores set here. It casts the query store to
            // FlightQueryStore to load trips.
            _dbResultStory = new FlightResultStore();
            _dbQueryStory = new FlightQueryStore();
        }

        /// <summary>
        /// Five providers are added in this order, with Amadeus registered but disabled. An
        /// exception, such as the IoC resolve failing, is only written to the console, and any
        /// providers added before it stay registered.
        /// </summary>
        protected override void SetupServices()
        {
            try
            {
                _services.Add(new SearchServiceItem
                {
                    ServiceObject = new SabreService(),
                    TypeService = TypeServise.Sabre,
                    SupportCurrencies = DeveloperOptions.SABRE_SUPPORT_CURRENCIES,
                    IsSupportBuyTicket = true,
                    Enable = true
                });

                // The Aviasales provider comes from the IoC container rather than being
                // constructed here, and it is the only one marked as not supporting background
                // search.
                _services.Add(new SearchServiceItem
                {
                    ServiceObject = Mvx.IoCProvider.Resolve<IAviaSalesService>(),
                    TypeService = TypeServise.Aviasales,
                    SupportCurrencies = DeveloperOptions.AVIASALES_SUPPORT_CURRENCIES,
                    IsSupportRederectUrlResult = true,
                    IsSupportBuyTicket = true,
                    IsSupportBackgroundSearch = false,
                    Enable = true
                });

                _services.Add(new SearchServiceItem
                {
                    ServiceObject = new GoibiboService(),
                    TypeService = TypeServise.Goibibo,
                    SupportCurrencies = DeveloperOptions.GOIBIBO_SUPPORT_CURRENCIES,
                    IsSupportBuyTicket = true,
                    Enable = true
                });
                _services.Add(new SearchServiceItem
                {
                    ServiceObject = new SkypickerService(),
                    TypeService = TypeServise.Skypicker,
                    SupportCurrencies = DeveloperOptions.SKYPICKER_SUPPORT_CURRENCIES,
                    Priority = PrioritySearchService.HIGHT,
                    IsSupportRederectUrlResult = true,
                    IsSupportBuyTicket = true,
                    IsSupportKiwiBooking = false,
                    Enable = true
                });

                _services.Add(new SearchServiceItem
                {
                    ServiceObject = new AmadeusService(),
                    TypeService = TypeServise.Amadeus,
                    IsSupportAllCurrencies = true,
                    IsSupportBuyTicket = false,
                    Enable = false
                });

                 
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message ?? ""}");
            }

        }

        /// <summary>
        /// A ticket counts as buyable when the base rule allows it or when the carrier has a
        /// non-empty Site. The result is expected to be a FlightSearchResult.
        /// </summary>
        public override bool IsSupportBuyTicket(SearchResult result)
        {
            bool isSupport = base.IsSupportBuyTicket(result);
            FlightSearchResult flightResult = result as FlightSearchResult;
            return isSupport || (string.IsNullOrEmpty(flightResult.Carrier?.Site) == false);
        }

        /// <summary>
        /// Every result gets the priority. A valid carrier is saved if it is new. An invalid
        /// carrier is replaced by the stored airline with the same code if there is one. Otherwise
        /// its company and airline names are set to the code, e.g. "XY", before the save is tried.
        /// </summary>
        protected override void UpdatePriority(IEnumerable results, PrioritySearchService priority)
        {
            foreach (var item in results)
            {
                FlightSearchResult flightResult = item as FlightSearchResult;
                flightResult.PriorityService = priority;
                if (flightResult.Carrier.IsValid)
                {
                    _airlineService.UpdateAirlineInDB(flightResult.Carrier);
                }
                else
                {
                    Airline airline = flightResult.Carrier;
                    Airline airlineDb = _airlineService.GetAirlineByCode(airline.Code);
                    if (airlineDb  != null)
                    {
                        flightResult.Carrier = airlineDb;
                        flightResult.CarrierId = airlineDb.Id;
                    }
                    else
                    {
                        flightResult.Carrier.CompanyName = flightResult.Carrier.Code;
                        flightResult.Carrier.AirlineName = flightResult.Carrier.Code;

                        // UpdateAirlineInDB saves the carrier only if it is valid after the names
                        // are filled in; otherwise nothing is stored.
                        _airlineService.UpdateAirlineInDB(flightResult.Carrier);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first query, in enumeration order, that already has stored results, with its
        /// trips loaded from the query store. Returns null when none has results.
        /// </summary>
        protected override SearchQuery PrepareQuery(IEnumerable queries)
        {
            foreach (var item in queries)
            {
                FlightQuery flight = item as FlightQuery;
                if (_dbResultStory.GetResultCountByQueryId(flight.Id) > 0)
                {
                    List<FlightQueryTrip> tmppTrips = (_dbQueryStory as FlightQueryStore).GetTripsByQueryId(flight.Id);
                    flight.FlightTrips = tmppTrips;
                    return flight;
                }
            }
            return null;
        }

        /// <summary>
        /// Same rule as the override, but read straight from the registered provider's flag for the
        /// result's ServiceName.
        /// </summary>
        public bool IsSupportBuyTicket(FlightSearchResult result)
        {
            TypeServise serviceType = result.ServiceName;
            SearchServiceItem item = _services.Find(s => s.TypeService == serviceType);
            return item.IsSupportBuyTicket || (string.IsNullOrEmpty(result.Carrier?.Site) == false);
        }

        public bool IsSupportRederectUrlResult(FlightSearchResult result)
        {
            TypeServise serviceType = result.ServiceName;
            SearchServiceItem item = _services.Find(s => s.TypeService == serviceType);
            return item.IsSupportRederectUrlResult;
        }

        public bool IsSupportKiwiBooking(FlightSearchResult result)
        {
            TypeServise serviceType = result.ServiceName;
            SearchServiceItem item = _services.Find(s => s.TypeService == serviceType);
            return item.IsSupportKiwiBooking;
        }

        /// <summary>
        /// The Kiwi payment data comes from the provider entry, not from the search service object.
        /// </summary>
        public PaymentTicketData GetKiwiData(FlightSearchResult result)
        {
            TypeServise serviceType = result.ServiceName;
            SearchServiceItem item = _services.Find(s => s.TypeService == serviceType);
            return item.GetKiwiData(result);
        }


        /// <summary>
        /// The ticket URL comes from the provider's search service asynchronously, so it may
        /// involve a remote call.
        /// </summary>
        public async Task<string> GetUrl(FlightSearchResult result)
        {
            TypeServise serviceType = result.ServiceName;
            SearchServiceItem item = _services.Find(s => s.TypeService == serviceType);
            return await item.ServiceObject.GetUrlTicket(result);
        }       

        public ISearchService GetSearchService(FlightSearchResult result)
        {
            TypeServise serviceType = result.ServiceName;
            SearchServiceItem item = _services.Find(s => s.TypeService == serviceType);
            return item.ServiceObject;
        }
    }
}
