/*
 * Posts a golfer's scores of a given ScoreType with hole data and where they were played,
 * optionally tied to a golf outing and outing round.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer
{
    public class GolferPostScoresRequest
    {
        public ScoreType ScoreType { get; set; }
        public int? GolfOutingId { get; set; }
        public int? GolfOutingRoundId { get; set; }
        public string PlayedAt { get; set; }
        public Holes Holes { get; set; }
    }
}
