/*
 * A phone contact stored in the SQLite table "Contact" and serialized by Json.NET. The Id is
 * assigned by SQLite on insert.
 */
using Newtonsoft.Json;
using SQLite;
namespace JalvaVan.Models.Call
{
    [Table("Contact")]
    public class Contact
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty("innerNumber")]
        public string InnerNumber { get; set; }
    }

}
