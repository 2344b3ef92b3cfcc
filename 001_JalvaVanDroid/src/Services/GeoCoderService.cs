/*
 * Looks up places matching a text query with the Android geocoder and turns each returned address
 * into a City whose ids come from the local city store. GetAddressListAsync moves the blocking
 * lookup onto a thread-pool task. GetAddressList runs the lookup under a lock and maps every
 * Address through CityFromPlacemark. A missing geocoder or any caught exception gives an empty
 * list instead of an error.
 */
using Android.Content;
using Android.Locations;
using Java.IO;
using Java.Lang;
using Java.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Services.DataStore.AirportDataStore;

namespace JalvaVan.Droid.Services
{
    public class GeoCoderService
    {
        private readonly object objLock = new object();
        public List<City> GetAddressList(Context context, string search)
        {
            // The lock is shared by every call on this instance, so concurrent searches run one at
            // a time.
            lock (objLock)
            {
                try
                {
                    if (Geocoder.IsPresent)
                    {
                        var gc = new Geocoder(context, Java.Util.Locale.Us);
                        return GetCitiesFromPlacemarks(gc.GetFromLocationName(search, 20));
                    }
                }
                catch (Java.IO.IOException) { }
                catch (Java.Lang.IllegalArgumentException) { }
                catch (Java.Lang.Exception) { }
                catch (System.Exception) { }
                // This line is reached when no geocoder is present or one of the catches ran. The
                // successful path also returns a new list, so callers never get null.
                return new List<City>();

            }
        }

        /// <summary>
        /// Поиск адресов по подстроке
        /// </summary>
        /// <param name="search">Подстрока</param>
        public async Task<List<City>> GetAddressListAsync(Context context, string search)
        {
            List<City> list = await Task.Run(() =>
            {
                return GetAddressList(context, search);
            });
            return list;
        }

        /// <summary>
        /// Парсинг объектов Placemark в City
        /// </summary>
        /// <returns>Список City</returns>
        private List<City> GetCitiesFromPlacemarks(IList<Address> addresses)
        {
            var cityList = new List<City> { };
            if (addresses == null || addresses.Count == 0)
            {
                return cityList;
            }
            foreach (Address address in addresses)
            {
                City city = CityFromPlacemark(address);
                cityList.Add(city);
            }
            return cityList;
        }

        /// <summary>
        /// Получить город на основании плейсмарка 
        /// </summary>
        /// <param name="address">Плейсмарк</param>
        /// <returns>Город</returns>
        private City CityFromPlacemark(Address address)
        {
            var addressStr = address.GetAddressLine(0);
            // Split always yields at least one element, so items[0] is the text before the first
            // comma, or the whole line when there is none. For example, "A, B, C" gives "A".
            var items = addressStr.Split(',');
            var addressValue = items[0];
            var service = new CityStore();
            var countryCode = address.CountryCode;
            var adminArea = address.AdminArea;
            var idCountry = service.GetCountryIdByCode(countryCode);
            var idState = service.GetStateIdByName(adminArea);
            var city = new City()
            {
                Name = address.Locality,
                Lat = address.Latitude,
                Lon = address.Longitude,
                Address = addressValue,
                IdCountry = idCountry,
                IdState = idState,
            };
            // The id is resolved last because GetCityId receives the filled City, including its
            // name, coordinates and country and state ids.
            city.Id = service.GetCityId(city);
            return city;
        }
    }
}
