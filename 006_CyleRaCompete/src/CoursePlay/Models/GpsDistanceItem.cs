/*
 * View item for a named hole feature, pairing the feature's name with a coordinate and a distance
 * string set by the caller.
 */
using CyleRa.Compete.Library;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class GpsDistanceItem : CyleRa.Compete.Base.Models.ViewItem<HoleFeatureEntry>
    {
        // Display

        public string NameText => Data?.Name;

        public Coordinate Coordinate { get; set; }
        
        public string DistanceText { get; set; }
    }
}
