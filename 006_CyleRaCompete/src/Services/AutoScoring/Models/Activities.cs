/*
 * Plain data classes for events that carry a timestamp and a hole number; each subclass adds its
 * own Type enum or, for swings, a template label, a confidence score and a position.
 */
using System;
using Coordinate = CyleRa.Compete.Library.Coordinate;

namespace CyleRa.Compete.Services.AutoScoring.Models
{
    public class BaseActivity
    {
        public DateTime Timestamp { get; set; }
        public int HoleNumber { get; set; }
    }

    public class CourseActivity : BaseActivity
    {
        public CourseActivityType Type { get; set; }
    }

    public class HoleActivity : BaseActivity
    {
        public HoleActivityType Type { get; set; }
        /// <summary>
        /// Both times are nullable, so a hole activity can carry neither, one or both of them.
        /// </summary>
        public DateTime? NearTeesTimestamp { get; set; }
        public DateTime? NearGreensTimestamp { get; set; }
    }

    public class ScoringActivity : BaseActivity
    {
        public ScoringActivityType Type { get; set; }
    }

    public class SwingActivity : BaseActivity
    {
        public string TemplateLabel { get; set; }
        public double ConfidenceScore { get; set; }
        public Coordinate Coordinate { get; set; }
    }
}
