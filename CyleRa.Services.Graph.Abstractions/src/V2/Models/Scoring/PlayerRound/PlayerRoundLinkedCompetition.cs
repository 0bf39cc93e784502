/*
 * Wraps the id of one competition that a player round is linked to.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    [DataContract]
    public class PlayerRoundLinkedCompetition
    {
        [DataMember]
        public int CompetitionId { get; set; }
    }
}
