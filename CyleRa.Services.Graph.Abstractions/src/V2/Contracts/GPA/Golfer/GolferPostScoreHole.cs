using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer
{
    /// <summary>
    /// One hole's score posted to a handicap provider.
    /// </summary>
    public class GolferPostScoreHole
    {
        public int HoleNumber { get; set; }
        public int Strokes { get; set; }
    }
}
