using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// The player's settings for rounds, kept in the scoring cache: distance units and automatic
    /// scoring.
    /// </summary>
    [DataContract]
    public class RoundSettings
    {
        [DataMember]
        public UnitOfMeasure Unit { get; set; } = UnitOfMeasure.Imperial;

        [DataMember]
        public bool AutoScoringEnabled { get; set; }
    }
}
