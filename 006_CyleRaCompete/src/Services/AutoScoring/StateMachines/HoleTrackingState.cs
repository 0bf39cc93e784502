namespace CyleRa.Compete.Services.AutoScoring.StateMachines
{
    /// <summary>
    /// Where the player is in playing one hole; see HoleTrackingSM for the transitions.
    /// </summary>
    public enum HoleTrackingState
    {
        Indeterminate,
        NearHole,
        NearTees,
        NearGreens,
        HoleSkipped,
        HolePlayed
    }
}
