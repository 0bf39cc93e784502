/*
 * Lists the holes whose scores should be reset, each given as an int.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class ResetHoleScoresRequest
    {
        [DataMember]
        public IList<int> Holes { get; set; }
    }
}
