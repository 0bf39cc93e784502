/*
 * Holds the geometry of each hole on a course, keyed by hole number, with a helper that walks
 * every entry.
 */
using System;
using System.Collections.Generic;
using Coordinate = CyleRa.Compete.Library.Coordinate;
using Polygon2D = CyleRa.Compete.Library.Polygon2D;

namespace CyleRa.Compete.Services.AutoScoring.Models
{
    public class CourseContext
    {
        public IDictionary<int, HoleContext> HoleFeatures { get; set; }
        
        /// <summary>
        /// Does nothing when HoleFeatures is null and skips the call when handler is null. The
        /// handler gets each key with its value, in the dictionary's own order. Adding or removing
        /// holes inside the handler would break the key enumeration.
        /// </summary>
        public void EnumerateHoleFeatures(Action<int, HoleContext> handler)
        {
            if (HoleFeatures != null)
            {
                foreach(var holeNumber in HoleFeatures.Keys)
                {
                    handler?.Invoke(holeNumber, HoleFeatures[holeNumber]);
                }
            }
        }
    }

    public class HoleContext
    {
        public int HoleNumber { get; set; }
        public Polygon2D HolePolygon { get; set; }
        public Coordinate GreensCenter { get; set; }
        public Coordinate TeesCenter { get; set; }
    }
}
