/*
 * JSON models for checking a flight booking. PaymentTicketData carries the booking token,
 * currency, affiliate, language, bag count and passengers. FromTicketData turns it into a
 * CheckFlightItem, and CheckFlightResponse holds the result flags and the total.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MvvmCrossLib.Payments.Kiwi.Model
{
    public class HoldBagsFlight
    {
        /// <summary>
        /// The bag counts use the JSON keys "1", "2" and "3". First defaults to 1, so a new
        /// instance writes 1 under "1".
        /// </summary>
        [JsonProperty("1")] 
        public long First { get; set; } = 1;

        [JsonProperty("2")] 
        public long Second { get; set; }

        [JsonProperty("3")] 
        public long Third { get; set; }
    }

    public class Passenger
    {
        [JsonProperty("birthday")]
        public long Birthday { get; set; }

        [JsonProperty("cardno")]
        public string Cardno { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("expiration")]
        public long Expiration { get; set; }

        /// <summary>
        /// Maps a string key to that passenger's hold-bag counts.
        /// </summary>
        [JsonProperty("hold_bags")]
        public Dictionary<string, HoldBagsFlight> HoldBags { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("nationality")]
        public string Nationality { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("surname")]
        public string Surname { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
    }
    
    public class CheckFlightItem
    {
        /// <summary>
        /// Has no JsonProperty attributes, so Newtonsoft would use the C# property names.
        /// </summary>
        public string BookingToken { get; set; }
        public int BNum { get; set; }
        /// <summary>
        /// The defaults apply only when the object is built directly; FromTicketData sets every
        /// property.
        /// </summary>
        public int PNum { get; set; } = 1;
        /// <summary>
        /// FromTicketData replaces this default with the ticket's Affily, even when that is null.
        /// </summary>
        public string Affily { get; set; } = "YOUR_AFFILIATE_ID_{market}";
        public string Currency { get; set; }

        /// <summary>
        /// Copies the token, affiliate and currency; BNum takes the ticket's bag count and PNum
        /// its passenger count, staying 1 when the ticket has no passenger list.
        /// </summary>
        public static CheckFlightItem FromTicketData(PaymentTicketData ticketData)
        {
            // Bags is narrowed from long to int. An empty passenger list gives a PNum of 0, not 1.
            return new CheckFlightItem
            {
                BookingToken = ticketData.BookingToken,
                BNum = (int)ticketData.Bags,
                PNum = ticketData.Passengers?.Count ?? 1,
                Affily = ticketData.Affily,
                Currency = ticketData.Currency
            };
        }
    }
    
    public class PaymentTicketData
    {
        [JsonProperty("booking_token")]
        public string BookingToken { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("affily")]
        public string Affily { get; set; }

        [JsonProperty("lang")]
        public string Language { get; set; }

        [JsonProperty("locale")]
        public string Locale { get; set; }

        [JsonProperty("bags")]
        public long Bags { get; set; }

        [JsonProperty("passengers")]
        public List<Passenger> Passengers { get; set; }
    }
    
    public class CheckFlightResponse
    {
        /// <summary>
        /// Deserialized from "flights_checked", "flights_invalid" and "total" in the check reply.
        /// </summary>
        [JsonProperty("flights_checked")]
        public bool FlightsChecked { get; set; }

        [JsonProperty("flights_invalid")]
        public bool FlightsInvalid { get; set; }

        [JsonProperty("total")]
        public double Total { get; set; }
    }
}
