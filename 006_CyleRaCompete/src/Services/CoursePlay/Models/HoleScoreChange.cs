using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// An edit of one player's score on one hole, with the hole's par and stroke index for the
    /// input screen.
    /// </summary>
    [DataContract]
    public class HoleScoreChange
    {
        [DataMember]
        public int PlayerRoundId { get; set; }

        [DataMember]
        public int HoleNumber { get; set; }

        [DataMember]
        public int HolePar { get; set; }

        [DataMember]
        public int HoleHandicap { get; set; }

        [DataMember]
        public int? Strokes { get; set; }

        [DataMember]
        public int? Putts { get; set; }

        [DataMember]
        public int? Penalties { get; set; }

        [DataMember]
        public FairwayHit? Fairway { get; set; }

        /// <summary>
        /// True once gross strokes have been entered.
        /// </summary>
        public bool HasScore()
        {
            return Strokes > 0;
        }
    }
}
