namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common
{
    /// <summary>
    /// How many holes a score posted to a handicap provider covers.
    /// </summary>
    public enum Holes
    {
        NineHoles = 0,
        EighteenHoles = 1,
    }
}
