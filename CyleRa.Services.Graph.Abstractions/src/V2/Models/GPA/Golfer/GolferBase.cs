/*
 * Golfer as held by a handicap provider: a string id, name, gender, and the handicap index both as
 * a number and as text.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    /// <summary>
    /// A golfer at a handicap provider.
    /// </summary>
    public class GolferBase
    {
        public string GolferId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Gender Gender { get; set; }
        /// <summary>
        /// A nullable float. HandicapIndexDisplay is a separate string, so this class does not keep
        /// the two in step.
        /// </summary>
        public float? HandicapIndexValue { get; set; }
        public string HandicapIndexDisplay { get; set; }
    }
}
