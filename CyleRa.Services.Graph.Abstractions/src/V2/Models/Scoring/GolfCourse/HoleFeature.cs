/*
 * Named map points on one hole: the tee box, the fairway, the front, centre and back of the green,
 * and a list of any other features.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class HoleFeature
    {
        [DataMember]
        public HoleFeatureEntry TeeBox { get; set; }

        [DataMember]
        public HoleFeatureEntry Fairway { get; set; }

        [DataMember]
        public HoleFeatureEntry GreenFront { get; set; }

        [DataMember]
        public HoleFeatureEntry GreenCenter { get; set; }

        [DataMember]
        public HoleFeatureEntry GreenBack { get; set; }

        /// <summary>
        /// Holds named points beyond the five fixed ones above.
        /// </summary>
        [DataMember]
        public IList<HoleFeatureEntry> OtherFeatures { get; set; }
    }
}
