namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    /// <summary>Where the tee shot finished relative to the fairway.</summary>
    public enum FairwayHit
    {
        Hit,
        Left,
        Right
    }
}
