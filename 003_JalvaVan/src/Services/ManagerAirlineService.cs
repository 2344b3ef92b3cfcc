/*
 * Looks up and stores airlines in the local AirlineStore, and can pull the full airline list from
 * SabreService in the background.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Services
{
    public class ManagerAirlineService
    {
        SabreService _sabreService = new SabreService();
        AirlineStore _airlineStore = new AirlineStore();

        public ManagerAirlineService()
        {
        }

        /// <summary>
        /// If the store throws, the error is logged and null is returned, the same result as an
        /// unknown code.
        /// </summary>
        public Airline GetAirlineByCode(string code)
        {
            try
            {
                return _airlineStore.GetAirlineByCode(code);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "ManagerAirlineService GetAirlineByCode is failed", false);
                return null;
            }
        }

        /// <summary>
        /// The carrier is saved only when no airline with its code is stored and it is valid. The
        /// stored or newly saved Id is then copied back onto the carrier. If the airline is neither
        /// stored nor valid, the Id stays unchanged.
        /// </summary>
        public void UpdateAirlineInDB(Airline carrier)
        {
            Airline airline = _airlineStore.GetAirlineByCode(carrier.Code);
            if (airline == null && carrier.IsValid)
            {
                airline = carrier;
                _airlineStore.SaveAirline(airline);
            }
            if (airline != null)
                carrier.Id = airline.Id;
        }

        /// <summary>
        /// Returns at once without waiting for the fetch. Callers do not see when the save finishes
        /// or whether it failed.
        /// </summary>
        public void GetAirline()
        {
            Task.Run(async () =>
            {
                List<Airline> airlines = await _sabreService.GetAirlineInfo();

                _airlineStore.SaveAirlines(airlines);

            });
        }
    }
}
