/*
 * Describes the facility of a reservation for both DataContract and System.Text.Json
 * serialization.
 */
namespace Cylera.Social.Model
{
    using CyleRa.Mobile.Models.DataContracts;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;

    [DataContract]
    public class FacilityDetail
    {
        /// <summary>
        /// Id travels as "FacilityID" under both serializers; the other members' DataMember names
        /// equal their property names, so they need no JsonPropertyName.
        /// </summary>
        [DataMember(Name = "FacilityID")]
        [JsonPropertyName("FacilityID")]
        public int Id { get; set; }

        [DataMember(Name = "Address")]
        public Address Address { get; set; }

        [DataMember(Name = "ThumbnailImagePath")]
        public string ThumbnailImagePath { get; set; }

        [DataMember(Name = "FullSizeImagePath")]
        public string FullSizeImagePath { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "Rating")]
        public RatingSummary Rating { get; set; }

        [DataMember(Name = "TimeZoneOffset")]
        public decimal TimeZoneOffset { get; set; }
    }
}
