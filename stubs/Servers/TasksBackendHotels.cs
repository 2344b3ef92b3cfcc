// Part of the remote APIs' stand-in: the app's backend's hotel routes, answered from the shared hotel list for
// the hotels whose details the backend has stored: r=getDistanceHotels (where the given hotel ids are and how
// far from their city's centre) and r=getHotel (one hotel's details in the given language).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Servers.Data;

namespace Servers
{
    public static partial class TasksBackend
    {
        /// <summary><c>ids</c> is a JSON array of the engine's hotel ids; hotels not stored are left out.</summary>
        static Task GetDistanceHotels(HttpContext context, IFormCollection form)
        {
            List<int> ids;
            try
            {
                ids = JsonConvert.DeserializeObject<List<int>>(form["ids"].ToString()) ?? new List<int>();
            }
            catch (JsonException)
            {
                return Failure(context);
            }
            return Success(context, Hotels.All.Where(h => h.Stored && ids.Contains(h.Id))
                .Select(h => new { hotelId = h.Id, lat = h.Lat, lon = h.Lon, distance = h.Distance, rating = h.Rating }));
        }

        /// <summary>The stored hotel <c>hotelId</c> of the location <c>locationId</c>, its amenities in <c>language</c>.</summary>
        static Task GetHotel(HttpContext context, IFormCollection form)
        {
            int hotelId = Reply.Number(form["hotelId"], 0), locationId = Reply.Number(form["locationId"], 0);
            var hotel = Hotels.All.FirstOrDefault(h => h.Stored && h.Id == hotelId && h.City.LocationId == locationId);
            if (hotel == null)
                return Failure(context);
            return Success(context, new
            {
                hotelId = hotel.Id,
                hotelName = hotel.Name,
                address = hotel.Address,
                lat = hotel.Lat,
                lon = hotel.Lon,
                distance = hotel.Distance,
                rating = hotel.Rating,
                stars = hotel.Stars,
                cntFloors = hotel.Floors,
                cntRooms = hotel.Rooms,
                yearOpened = hotel.Opened,
                yearRenovated = hotel.Renovated,
                checkIn = hotel.CheckIn,
                checkOut = hotel.CheckOut,
                isFullInfo = true,
                photos = Enumerable.Range(1, hotel.Photos).Select(n => $"https://photo.hotellook.com/image_v2/crop/h{hotel.Id}_{n}/640/480.auto"),
                shortFacilities = Hotels.AmenityNames(hotel, form["language"]),
            });
        }
    }
}
