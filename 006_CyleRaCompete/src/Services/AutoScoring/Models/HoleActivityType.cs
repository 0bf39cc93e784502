namespace CyleRa.Compete.Services.AutoScoring.Models
{
    /// <summary>
    /// Progress of play on one hole, as HoleActivityAgent reports it.
    /// </summary>
    public enum HoleActivityType
    {
        DidSkipHole,
        WillFinishHole,
        DidFinishHole
    }
}
