/*
 * Empty data contract that carries no serialized members.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard
{
    [DataContract]
    public class SharedScorecard
    {
    }
}
