/*
 * One player in an outing: the outing player id, email, names, gender, an optional off-platform
 * contact id, removed and withdrawn flags, and a customer profile.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    [DataContract]
    public class GolfOutingPlayer
    {
        [DataMember]
        public int GolfOutingPlayerId { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string GivenName { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public Gender Gender { get; set; }

        /// <summary>
        /// Nullable link to an off-platform contact.
        /// </summary>
        [DataMember]
        public int? OffPlatformContactId { get; set; }

        /// <summary>
        /// Removed and Withdrawn are separate flags, so both can be true at once.
        /// </summary>
        [DataMember]
        public bool Removed { get; set; }

        [DataMember]
        public bool Withdrawn { get; set; }

        [DataMember]
        public CustomerProfileSummary PlayerCustomerProfile { get; set; }
    }
}
