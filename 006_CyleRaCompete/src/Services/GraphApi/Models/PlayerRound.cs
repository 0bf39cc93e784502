/*
 * Extends a round's details with an index from hole number to hole over Holes. The index is built
 * on the first lookup and cached until HolesDidChange clears it, so callers must call that method
 * after changing Holes or lookups return stale holes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    [DataContract]
    public class PlayerRound : PlayerRoundDetail
    {
        /// <summary>
        /// Kept out of serialization because it is derived entirely from Holes.
        /// </summary>
        [IgnoreDataMember]
        protected IDictionary<int, PlayerRoundHole> HoleScores { get; set; }

        public void HolesDidChange()
        {
            HoleScores = null;
        }

        public PlayerRoundHole GetRoundHole(int holeNumber)
        {
            if (HoleScores == null)
            {
                HoleScores = BuildHoleScores();
            }

            if (HoleScores.TryGetValue(holeNumber, out var hole))
            {
                return hole;
            }

            return null;
        }

        protected IDictionary<int, PlayerRoundHole> BuildHoleScores()
        {
            var holeScores = new Dictionary<int, PlayerRoundHole>();
            foreach (var hole in Holes ?? new List<PlayerRoundHole>())
            {
                // A repeated hole number makes Dictionary.Add throw.
                holeScores.Add((int)hole.HoleNumber, hole);
            }

            return holeScores;
        }
    }
}
