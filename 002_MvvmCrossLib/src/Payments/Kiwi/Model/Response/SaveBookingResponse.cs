/*
 * Reply to saving a booking: a transaction id and a payment token, read from the JSON keys
 * "transaction_id" and "zooz_token".
 */
using Newtonsoft.Json;

namespace MvvmCrossLib.Payments.Kiwi.Model.Response
{
    public class SaveBookingResponse
    {
        [JsonProperty("transaction_id")]
        public string TransactionId { get; set; }
        
        [JsonProperty("zooz_token")]
        public string ZoozToken { get; set; }
    }
}
