using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    /// <summary>A handicap provider that rates a course or one of its tee markers.</summary>
    [DataContract]
    public class GolfCourseGPAProvider
    {
        [DataMember]
        public string ProviderName { get; set; }
    }
}
