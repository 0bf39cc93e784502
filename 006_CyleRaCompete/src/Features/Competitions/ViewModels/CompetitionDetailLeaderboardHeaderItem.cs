namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Column headers of the leaderboard rows.
    /// </summary>
    public class CompetitionDetailLeaderboardHeaderItem : BaseCompDetailItem
    {
        public string PosHeaderValue { get; set; }

        public string PlayerHeaderValue { get; set; }

        /// <summary>"TO PAR" for stroke play, else "POINTS".</summary>
        public string ToTHeaderValue { get; set; }
    }
}
