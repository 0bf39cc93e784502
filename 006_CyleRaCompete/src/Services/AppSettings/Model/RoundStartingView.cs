namespace CyleRa.Compete.Services.AppSettings.Model
{
    /// <summary>
    /// The screen a round opens on.
    /// </summary>
    public enum RoundStartingView
    {
        GPS,
        Scorecard
    }
}
