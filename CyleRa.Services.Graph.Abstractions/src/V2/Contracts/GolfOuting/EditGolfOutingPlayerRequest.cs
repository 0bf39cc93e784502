/*
 * Replacement email, given and family name, and gender for an outing player.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class EditGolfOutingPlayerRequest
    {
        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string GivenName { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        /// <summary>
        /// Gender is not nullable, so an omitted value reads as zero.
        /// </summary>
        [DataMember]
        public Gender Gender { get; set; }
    }
}
