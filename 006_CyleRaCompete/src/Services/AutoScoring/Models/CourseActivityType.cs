namespace CyleRa.Compete.Services.AutoScoring.Models
{
    /// <summary>
    /// Position events on the course for one hole.
    /// </summary>
    public enum CourseActivityType
    {
        HolePolygonInside,
        HolePolygonOutside,
        HoleTeesEntered,
        HoleGreensEntered
    }
}
