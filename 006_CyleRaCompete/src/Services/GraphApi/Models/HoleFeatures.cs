/*
 * A serializable map from hole number to course hole feature, whose lookup returns null for a
 * missing hole instead of throwing.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    [DataContract]
    public class HoleFeatures : Dictionary<int, HoleFeature>
    {
        public HoleFeature GetHoleFeature(int holeNumber)
        {
            if (TryGetValue(holeNumber, out var hole))
            {
                return hole;
            }
            return null;
        }
    }
}
