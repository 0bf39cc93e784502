/*
 * Player entry within an outing round's tee group. It ties the outing player id to that player's
 * round id, with names and a customer profile.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    [DataContract]
    public class GolfOutingRoundPlayer
    {
        [DataMember]
        public int GolfOutingPlayerId { get; set; }

        [DataMember]
        public int PlayerRoundId { get; set; }

        [DataMember]
        public string GivenName { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public CustomerProfileSummary PlayerCustomerProfile { get; set; }
    }
}
