using Polygon2D = CyleRa.Compete.Library.Polygon2D;

namespace CyleRa.Compete.Services.AutoScoring.Models
{
    /// <summary>
    /// Per-hole state handed to scoring; EstimatedGrossScore is null when no estimate exists.
    /// </summary>
    public class ScoringContext
    {
        /// <summary>
        /// Gets or sets the hole number
        /// </summary>
        public int HoleNumber { get; set; }

        /// <summary>
        /// Gets or sets the hole polygon
        /// </summary>
        public Polygon2D HolePolygon { get; set; }
        
        /// <summary>
        /// Gets or sets whether the hole was finished after the current scoring activity will be finished.
        /// </summary>
        public bool IsFinishingHole { get; set; }
        
        /// <summary>
        /// Gets or sets whether the hole was finished.
        /// </summary>
        public bool DidFinishHole { get; set; }

        /// <summary>
        /// Gets or sets the estimated gross score for the hole. 
        /// </summary>
        public int? EstimatedGrossScore { get; set; }
    }
}
