/*
 * Summary view that adds nothing to the base side-game fields.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class CasualPlaySideGameSummary : CasualPlaySideGameBase
    {
    }
}
