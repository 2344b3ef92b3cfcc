/*
 * Mirrors the JSON of a car search response: a top-level car_results array whose items carry
 * availability, vendor identifiers, a Traits object, a Price and an OverageFee. Newtonsoft binds
 * the snake_case keys through the attributes. Currency amounts arrive as strings and stay as text
 * here, so any number parsing happens elsewhere.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace JalvaVan.Models.Car.ResponseObjects
{
    public class AllMylesRentalCarResponse
    {
        /// <summary>
        /// This is null when car_results is absent from the JSON, and empty when the array is
        /// present but empty.
        /// </summary>
        [JsonProperty("car_results")]
        public List<CarResult> CarResults { get; set; }
    }

    public class CarResult
    {
        [JsonProperty("available")]
        public bool Available { get; set; }

        /// <summary>
        /// The nested objects stay null when their keys are missing, so the caller must check them
        /// before reading their fields.
        /// </summary>
        [JsonProperty("traits")]
        public Traits Traits { get; set; }

        [JsonProperty("vehicle_id")]
        public string VehicleId { get; set; }

        [JsonProperty("vendor_name")]
        public string VendorName { get; set; }

        [JsonProperty("overage_fee")]
        public OverageFee OverageFee { get; set; }

        [JsonProperty("price")]
        public Price Price { get; set; }

        [JsonProperty("vendor_id")]
        public string VendorId { get; set; }

        [JsonProperty("unlimited")]
        public bool Unlimited { get; set; }

        [JsonProperty("vendor_code")]
        public string VendorCode { get; set; }
    }

    public class OverageFee
    {
        [JsonProperty("currency")]
        public string Currency { get; set; }

        /// <summary>
        /// The amount keeps whatever format the JSON used; nothing here parses it.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// The value is nullable, so a missing or null included_distance stays null instead of
        /// turning into 0.
        /// </summary>
        [JsonProperty("included_distance")]
        public long? IncludedDistance { get; set; }
    }

    public class Price
    {
        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }
    }

    public class Traits
    {
        [JsonProperty("transmission")]
        public string Transmission { get; set; }

        [JsonProperty("air_conditioning")]
        public bool AirConditioning { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("class")]
        public string Class { get; set; }
    }
}
