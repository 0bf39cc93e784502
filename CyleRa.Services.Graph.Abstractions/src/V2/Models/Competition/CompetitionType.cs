namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum CompetitionType
    {
        SoloCompetition = 0,
        CourseCompetition = 1,
        Inter_Club = 2,
        Match = 3,
        Practice = 4,
        // Virtual competitions; callers use two names for it.
        Virtual = 5,
        Test = Virtual,
    }
}
