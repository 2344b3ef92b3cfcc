/*
 * Request body for the booking POST; Newtonsoft serializes each property under the snake_case name
 * given in its JsonProperty attribute.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MvvmCrossLib.Payments.Kiwi.Model
{
    public class BookingFlight
    {
        [JsonProperty("affily")] public string Affily { get; set; } = "affilid";

        [JsonProperty("bags")] public long Bags { get; set; }

        [JsonProperty("booked_at")] public string BookedAt { get; set; } = "affilid";

        [JsonProperty("booking_token")] public string? BookingToken { get; set; }

        [JsonProperty("currency")] public string? Currency { get; set; }

        [JsonProperty("lang")] public string? Lang { get; set; }

        [JsonProperty("locale")] public string? Locale { get; set; }

        [JsonProperty("passengers")] public List<Passenger>? Passengers { get; set; }

        public static BookingFlight FromTicketData(PaymentTicketData ticketData)
        {
            // Affily and BookedAt both take ticketData.Affily, overwriting the literal defaults.
            // Passengers is a reference assignment, so the booking shares the caller's list. Bags
            // stays a long copied as is.
            return new BookingFlight()
            {
                Affily = ticketData.Affily,
                BookedAt = ticketData.Affily,
                BookingToken = ticketData.BookingToken,
                Currency = ticketData.Currency,
                Lang = ticketData.Language,
                Locale = ticketData.Locale,
                Passengers = ticketData.Passengers,
                Bags = ticketData.Bags
            };
        }
    }
}
