namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    public enum TeeMarkerGender
    {
    }
}
