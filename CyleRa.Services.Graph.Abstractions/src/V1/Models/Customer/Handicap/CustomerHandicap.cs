/*
 * Pairs a handicap provider id with a value that is null when none is set.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap
{
    /// <summary>
    /// A customer's handicap.
    /// </summary>
    public class CustomerHandicap
    {
        public int HandicapProviderId { get; set; }
        public float? HandicapValue { get; set; }
    }
}
