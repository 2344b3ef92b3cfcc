/*
 * Drives the hotel flow through a device session's scripted UI commands, then checks the app's
 * stores and fragments against the server data's hotels for Paris. The first test searches and
 * compares each provider's stored results with the data's ids. It checks the row of the priciest
 * hotel, opens its detail, then opens the one hotel the data marks as not stored, which ends in a
 * link on the device. The second test narrows the results with the price slider and checks each
 * remaining price against the slider's label.
 */
using System.Globalization;
using System.Linq;
using Android.StandIn;
using Android.Widget;
using AndroidX.Fragment.App;
using JalvaVan.Droid;
using JalvaVan.Droid.Views.Fragments.Hotels;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Hotels;
using JalvaVan.Services.HotelsSearchServices;
using Servers.Data;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// A hotel search from the form (a landmark the geocoder places in Paris) through the wait screen to the stored and shown results of
    /// both providers, then a stored hotel's detail from the backend and a hotel it has not stored in the
    /// browser.
    /// </summary>
    [Collection("Device")]
    public class HotelSearchTests
    {
        [Fact]
        public void FindsACitysHotelsStoresAndShowsThemAndOpensADetailOrTheLink()
        {
            using var session = new DeviceSession();
            session.Start();
            // Every expectation below is derived from this list, so the test follows the server
            // data rather than fixed hotel names.
            var paris = Hotels.In("PAR");

            // Run returns the rendered screen text after its commands; item 1 takes the first
            // autocomplete suggestion, which must resolve to the city code checked below.
            var shown = session.Run("tap navigation", "tap menu_hotel", "type cityAutoCompleteTextView Eiffel", "item cityAutoCompleteTextView 1", "tap search_button");

            var manager = new ManagerHotelsService();
            // The last saved query is the one the search button just made, so its city code shows
            // how the suggestion was resolved.
            var query = (HotelsQuery)manager.GetLastQuery();
            Assert.Equal("PAR", query.GetCityCode());
            var stored = manager.GetResultsByQueryId(query.Id).Cast<HotelSearchResult>().ToList();
            // Each provider keys a hotel by a different field of the same data record (Id here,
            // AmadeusId on the next line); both sides are sorted, so the comparison ignores order.
            Assert.Equal(paris.Select(h => h.Id).OrderBy(i => i), stored.Where(r => r.ServiceName == TypeServise.Aviasales).Select(r => r.HotelId).OrderBy(i => i));
            Assert.Equal(paris.Select(h => h.AmadeusId).OrderBy(i => i), stored.Where(r => r.ServiceName == TypeServise.Amadeus).Select(r => r.HotelId).OrderBy(i => i));
            // Where a result carries Info, its name must agree with the result's own name; a null
            // Info name passes through the ?? fallback.
            Assert.All(stored.Where(r => r.Info != null), r => Assert.Equal(r.HotelName, r.Info.HotelName ?? r.HotelName));
            // OrderBy then Last gives the highest nightly price; with equal prices the one last in
            // the data's order is taken.
            var dearest = paris.OrderBy(h => h.Nightly).Last();
            // A nightly price of 250 must render as $250.00 after the name and distance; the whole
            // screen text is the failure message.
            Assert.True(shown.Contains($"{dearest.Name} | {dearest.Distance} Miles | ${dearest.Nightly:N2}"), shown);

            var list = Fragment<ResultHotelsViewController>().ViewModel.HotelsResults.ToList();
            // Item numbers start at 1, so the view model's zero-based index is shifted by one in
            // the command.
            int row = list.FindIndex(r => r.ServiceName == TypeServise.Aviasales && r.HotelId == dearest.Id);
            session.Run($"item resultList {row + 1}");

            var detail = Fragment<HotelDetailViewController>().View;
            Assert.Equal(dearest.Name, detail.FindViewById<TextView>(Resource.Id.HotelName).Text);
            Assert.Contains($"Number of rooms: {dearest.Rooms}", detail.FindViewById<EditText>(Resource.Id.HotelDescription).Text);
            Assert.Contains(Hotels.AmenityNames(dearest, "en").First(), detail.FindViewById<EditText>(Resource.Id.HotelAmenities).Text);
            // The result is looked up by its own store id, not the hotel id, and opening the
            // detail must have marked it as detailed.
            Assert.True(new Services.DataStore.Hotels.HotelResultStore().GetResultsById(list[row].Id).IsDetail);

            // Single fails the test unless exactly one Paris hotel is flagged as not stored.
            var notStored = paris.Single(h => !h.Stored);
            session.Run("back");
            row = list.FindIndex(r => r.ServiceName == TypeServise.Aviasales && r.HotelId == notStored.Id);
            // The row is found again in the same list snapshot; Button1 confirms the dialog, and
            // the link it leads to is recorded in the device's opened urls.
            session.Run($"item resultList {row + 1}", "tap Button1");

            Assert.StartsWith($"https://search.hotellook.com/hotels?hotelId={notStored.Id}&", Device.OpenedUrls.Last());
            Assert.Empty(Device.Crashes);
        }

        /// <summary>A finger drags the price slider's upper thumb to a third; Done leaves fewer hotels,
        /// each at or under the price its label shows.</summary>
        [Fact]
        public void DraggingThePriceSliderLeavesTheHotelsWithinItsLabel()
        {
            using var session = new DeviceSession();
            session.Start();
            session.Run("tap navigation", "tap menu_hotel", "type cityAutoCompleteTextView Par", "item cityAutoCompleteTextView 1", "tap search_button");
            int all = Fragment<ResultHotelsViewController>().ViewModel.HotelsResults.Count;

            // Index 1 selects the slider's second thumb, and 0.33 is the fraction of the track it
            // is dragged to.
            session.Run("tap FILTERS", "drag PriceSliderView 1 0.33");
            var label = Fragment<HotelsFiltersViewController>().View.FindViewById<TextView>(Resource.Id.PriceToLabel).Text;
            // With the dollar sign trimmed, NumberStyles.Number in the invariant culture accepts
            // comma grouping, so $1,234.50 parses to 1234.5.
            double upTo = double.Parse(label.TrimStart('$'), NumberStyles.Number, CultureInfo.InvariantCulture);
            session.Run("tap Done");

            var shown = Fragment<ResultHotelsViewController>().ViewModel.HotelsResults.ToList();
            // At least one hotel must remain and at least one must be gone; if all results stayed,
            // the drag had no effect.
            Assert.InRange(shown.Count, 1, all - 1);
            Assert.All(shown, r => Assert.True(r.Price <= upTo, $"{r.HotelName} at {r.Price} is over {label}"));
            Assert.Empty(Device.Crashes);
        }

        /// <summary>
        /// Fragments are read on the UI thread; Last takes the last fragment of type T in the
        /// manager's list and throws if there is none.
        /// </summary>
        private static T Fragment<T>() where T : Fragment =>
            Device.RunOnUiThread(() => ((FragmentActivity)Device.TopActivity).SupportFragmentManager.Fragments.OfType<T>().Last());
    }
}
