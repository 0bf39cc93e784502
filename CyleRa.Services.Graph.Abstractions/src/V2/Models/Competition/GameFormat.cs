namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum GameFormat
    {
        // Stroke play; callers use three names for it.
        Stroke = 0,
        StrokePlay = Stroke,
        StrokePlayNet = Stroke,
        // Stableford points; callers use four names for it.
        Stableford = 1,
        StableFord = Stableford,
        StablefordPoints = Stableford,
        Multiplier = Stableford,
        Match = 2,
        MatchPlay = Match,
        Scramble = 3,
        Individual = 4,
        SkinsRace = 5,
        QuotaPoints = 6,
    }
}
