namespace CyleRa.Compete.Services.AutoScoring.Models
{
    /// <summary>
    /// Scoring events of AutoScoringAgent. Arrived: the player finished the hole and moved on, so
    /// the hole's estimated score has arrived and can be saved.
    /// </summary>
    public enum ScoringActivityType
    {
        Arrived
    }
}
