namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    public enum TeeMarkerGender
    {
        Male = 0,
        Female = 1,
        /// <summary>Same value as Male.</summary>
        MALE = Male,
        /// <summary>Same value as Female.</summary>
        FEMALE = Female,
        /// <summary>Same value as Male.</summary>
        Men = Male,
        /// <summary>Same value as Female.</summary>
        Women = Female
    }
}
