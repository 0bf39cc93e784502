/*
 * Empty contract with no DataMember fields, so its body carries no data.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class AddGuestRoundRequest
    {
    }
}
