using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    /// <summary>
    /// The handicap provider a player round's score was posted to.
    /// </summary>
    [DataContract]
    public class PlayerRoundScoredInProvider
    {
        [DataMember]
        public string ProviderName { get; set; }
    }
}
