/*
 * Lists by id the challenge stakes to dismiss in one request.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class DismissChallengeStakesRequest
    {
        [DataMember]
        public IList<int> ChallengeStakeIds { get; set; }
    }
}
