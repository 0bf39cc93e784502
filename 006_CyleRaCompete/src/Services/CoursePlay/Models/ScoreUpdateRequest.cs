using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// A batch of hole score changes, possibly for several player rounds, with callbacks for the
    /// outcome of the update.
    /// </summary>
    [DataContract]
    public class ScoreUpdateRequest
    {
        [DataMember]
        public IList<HoleScoreChange> HoleScores { get; set; }

        [IgnoreDataMember]
        [Newtonsoft.Json.JsonIgnore]
        public Action OnSuccess { get; set; }

        [IgnoreDataMember]
        [Newtonsoft.Json.JsonIgnore]
        public Action<Exception> OnError { get; set; }

        public static ScoreUpdateRequest Create(HoleScoreChange scoreChange)
        {
            if (scoreChange == null)
            {
                throw new ArgumentNullException(nameof(scoreChange));
            }

            return new ScoreUpdateRequest { HoleScores = new List<HoleScoreChange> { scoreChange } };
        }

        /// <summary>
        /// Groups the changes by player round into the requests the scoring API takes; a later
        /// change to the same hole replaces an earlier one.
        /// </summary>
        public HoleScoreRequests GetHoleScoreRequests()
        {
            var requests = new HoleScoreRequests();
            foreach (var round in (HoleScores ?? new List<HoleScoreChange>()).Where(x => x != null).GroupBy(x => x.PlayerRoundId))
            {
                var holes = round.GroupBy(x => x.HoleNumber)
                    .Select(x => x.Last())
                    .Select(x => new SetPlayerRoundHole
                    {
                        HoleNumber = (byte)x.HoleNumber,
                        GrossStrokes = (byte?)x.Strokes,
                        PenaltyStrokes = (byte?)x.Penalties,
                        Putts = (byte?)x.Putts,
                        FairwayHit = x.Fairway
                    })
                    .ToList();
                requests[round.Key] = new SetHoleScoreRequest { HoleScores = holes };
            }

            return requests;
        }
    }
}
