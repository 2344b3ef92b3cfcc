/*
 * Builds city suggestions for a search string. Cities whose airports match the text as a code come
 * first, cities found in CityStore are appended after them, and the GeoCoderService is used only
 * when both together give nothing. FilterCitiesAsync and FilterCities run the same steps and
 * differ only in whether the geocoder is awaited or called synchronously.
 */
using Android.Content;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvaVan.Droid.Services;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Services.DataStore.AirportDataStore;

namespace JalvaVan.Droid.Adapters
{
    public class CitySourceManager
    {
        private readonly GeoCoderService _geoCoderService;
        private CityStore _cityStore = new CityStore();
        private AirportStore _airportStore = new AirportStore();

        public CitySourceManager()
        {
            _geoCoderService = new GeoCoderService();
        }

        public string FormatCity(City city)
        {
            return _cityStore.FormatCity(city);
        }

        public async Task<List<City>> FilterCitiesAsync(Context context, string search)
        {
            var filteredCities = _airportStore.GetCitiesByAirportCode(search);

            filteredCities.AddRange(_cityStore.FilterCities(search));

            //If not found locally
            if (filteredCities == null)
            {
                filteredCities = new List<City>();
            }

            // The geocoder is consulted only when the local stores found nothing, and its result
            // replaces the empty list.
            if (filteredCities.Count == 0)
            {
                var filteredAddresses = await _geoCoderService.GetAddressListAsync(context, search);
                filteredCities = filteredAddresses;
            }

            return filteredCities;
        }

        public List<City> FilterCities(Context context, string search)
        {
            var cities = _airportStore.GetCitiesByAirportCode(search);
            cities.AddRange(_cityStore.FilterCities(search));
            if (cities == null)
            {
                cities = new List<City>();
            } 

            if (cities.Count == 0)
            {
                cities = _geoCoderService.GetAddressList(context, search);
            }

            return cities;
        }
    }
}
