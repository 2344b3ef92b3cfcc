/*
 * Books a flight in two HTTP steps on top of BaseHttpService. The first step is a GET availability
 * check whose query string is built from the ticket data. The second is a POST of the same ticket
 * data serialized as a BookingFlight. PaymentTicket drives the sequence and turns every failure
 * (an exception, a null response or a rejected check) into a logged false result. The private
 * steps catch their own exceptions, and the inherited request helpers already return null on
 * failure, so callers only ever see the boolean.
 */
using System;
using System.Threading.Tasks;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Payments.Kiwi.Model;
using MvvmCrossLib.Payments.Kiwi.Model.Response;
using MvvmCrossLib.Service;
using Newtonsoft.Json;

namespace MvvmCrossLib.Payments.Kiwi
{
    public class KiwiPayment : BaseHttpService
    {
        private const string CHECK_FLIGHT_URL = "https://booking-api.skypicker.com/api/v0.1/check_flights?v=2";

        private const string SAVE_BOOKING_URL = "https://booking-api.skypicker.com/api/v0.1/save_booking?v=2";

        private const string CONFIRM_PAYMENT_URL = "https://booking-api.skypicker.com/api/v0.1/confirm_payment?v=2";

        /// <summary>
        /// проверить наличия рейса и получить его атттрибуты
        /// </summary>
        /// <param name="checkFlight"></param>
        /// <returns></returns>
        private async Task<CheckFlightResponse?> CheckFlight(CheckFlightItem checkFlight)
        {
            CheckFlightResponse? response = null;
            // The URL is built outside the try block, so an exception while building it reaches
            // PaymentTicket, whose own catch logs it.
            string checkFlightUrl = GetCheckFlightUrl(checkFlight);
            try
            {
                response = await GetAsync<CheckFlightResponse>(checkFlightUrl);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "KiwiPayment CheckFlight is failed");
            }

            return await Task.FromResult<CheckFlightResponse?>(response);
        }

        private string GetCheckFlightUrl(CheckFlightItem checkFlight)
        {
            // The pieces are concatenated in a fixed order after the token; for example, BNum 1
            // and PNum 2 give the segment &bnum=1&pnum=2.
            return CHECK_FLIGHT_URL + "&booking_token=" + checkFlight.BookingToken
                   + string.Format("&bnum={0}", checkFlight.BNum)
                   + string.Format("&pnum={0}", checkFlight.PNum)
                   + "&affily=" + checkFlight.Affily + "&currency=" + checkFlight.Currency;
        }


        private async Task<SaveBookingResponse?> SaveBooking(BookingFlight bookingFlight)
        {
            SaveBookingResponse? bookingResponse = null;
            string saveBookingUrl = SAVE_BOOKING_URL;
            try
            {
                // Serializing inside the try means a serialization error is logged here and
                // reported to the caller as a null response.
                string saveBookingBody = GetSaveBookingBody(bookingFlight);
                bookingResponse = await PostJsonAsync<SaveBookingResponse>(saveBookingUrl, saveBookingBody);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "KiwiPayment SaveBooking is failed");
            }

            return await Task.FromResult<SaveBookingResponse?>(bookingResponse);
        }

        private string GetSaveBookingBody(BookingFlight bookingFlight)
        {
            return JsonConvert.SerializeObject(bookingFlight);
        }


        public async Task<bool> PaymentTicket(PaymentTicketData ticketData)
        {
            bool ret = false;
            try
            {
                var checkFlight = CheckFlightItem.FromTicketData(ticketData);
                var checkFlightResponse = await CheckFlight(checkFlight);
                if (checkFlightResponse != null)
                {
                    // Booking is attempted only when the check reports the flights as checked and
                    // not invalid; any other combination ends with false without sending the POST.
                    if (checkFlightResponse.FlightsChecked == true && checkFlightResponse.FlightsInvalid == false)
                    {
                        var newBooking = BookingFlight.FromTicketData(ticketData);
                        var bookingResponse = await SaveBooking(newBooking);
                        if (bookingResponse != null)
                        {
                            // Success means only that a response object came back; its contents
                            // are not inspected.
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "KiwiPayment PaymentTicket is failed");
            }

            return ret;
        }
    }
}
