using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    /// <summary>
    /// The customer's link to a golfer at a handicap provider.
    /// </summary>
    public class AccessGolfer : GolferBase
    {
        public AccessStatus AccessStatus { get; set; }
    }
}
