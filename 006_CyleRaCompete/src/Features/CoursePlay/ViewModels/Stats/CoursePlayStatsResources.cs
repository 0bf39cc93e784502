/*
 * English display strings for the course-play statistics screen, grouped into scores, a breakdown
 * and a login prompt, plus single-character Dash and Zero texts.
 */
namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Stats
{
    /// <summary>
    /// These are const, so their values are copied into every assembly that uses them. Changing one
    /// means rebuilding those callers.
    /// </summary>
    public static class CoursePlayStatsResources
    {
        public const string StatsTitle = "Statistics and Scoring";

        // Scores
        public const string ScoresSectionTitle = "Scores";
        public const string ScoresSectionActionTitle = "View History";

        public const string BestScoreText = "Best";
        public const string AvgScoreText = "Avg";
        public const string WorstScoreText = "Worst";

        /// <summary>
        /// Four score-to-par buckets, from birdie or better down to double or worse.
        /// </summary>
        public const string BirdieOrBetterText = "Birdie or Better";
        public const string ParText = "Par";
        public const string BogeyText = "Bogey";
        public const string DoubleOrWorseText = "Double or Worse";

        // Breakdown
        public const string BreakdownTitle = "The Breakdown";

        /// <summary>
        /// Average strokes split by par 3, 4 and 5, then by front and back nine, then for the whole
        /// round.
        /// </summary>
        public const string BreakdownAvgTitle = "Average Strokes";
        public const string BreakdownAvgPar3sText = "Par 3s";
        public const string BreakdownAvgPar4sText = "Par 4s";
        public const string BreakdownAvgPar5sText = "Par 5s";
        public const string BreakdownAvgFrontText = "Front";
        public const string BreakdownAvgBackText = "Back";
        public const string BreakdownAvgRoundText = "Round";

        /// <summary>
        /// Accuracy labels. GIR is kept as the abbreviation that is shown.
        /// </summary>
        public const string BreakdownAccuracyTitleText = "Accuracy";
        public const string BreakdownAccuracyFairText = "Fairways Hit";
        public const string BreakdownAccuracyGirText = "GIR";
        public const string BreakdownAccuracyGreensText = "Greens Hit";

        /// <summary>
        /// Short-game averages per round: total putts, putts per hole, sand saves and scrambles.
        /// </summary>
        public const string BreakdownShortRoundTitle = "Short Game Round Averages";
        public const string BreakdownShortRoundPuttsText = "Putts";
        public const string BreakdownShortRoundPuttsPerHoleText = "Putts per Hole";
        public const string BreakdownShortRoundSandText = "Sand Saves";
        public const string BreakdownShortRoundScramblesText = "Scrambles";

        // Log in view
        public const string LoginToViewStatisticsTitle = "Round Statistics";
        /// <summary>
        /// ICoursePlayStatsViewManager.RequireAuthentication takes a title, a message and an action
        /// text, which fit this trio of login strings.
        /// </summary>
        public const string LoginToViewStatisticsMessage = "You must log in or create an account to view statistics and round history.";
        public const string LoginToViewStatisticsAction = "Sign In";

        /// <summary>
        /// Single-character texts kept next to the labels.
        /// </summary>
        public const string Dash = "-";
        public const string Zero = "0";
    }
}
