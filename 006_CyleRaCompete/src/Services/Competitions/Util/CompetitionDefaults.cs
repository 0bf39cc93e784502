namespace CyleRa.Compete.Services.Competitions.Util
{
    public static class CompetitionDefaults
    {
        /// <summary>
        /// Duration in hours that a competition should last.
        /// </summary>
        public static int CompetitionSpanHours { get; set; } = 7;

        /// <summary>
        /// Abbreviated duration in hours that a competition should last.
        /// </summary>
        public static int CompetitionShortSpanHours { get; set; } = 5;

        /// <summary>
        /// The duration in minutes that entries should be accepted prior to the competition start times.
        /// </summary>
        public static int EntryCutoffMinutes { get; set; } = 60;

        /// <summary>
        /// Minutes before a cutoff that scorecard submissions close.
        /// </summary>
        public static int SubmitCutoffMinutes { get; set; } = 60;

        public static int MinimumGolferCapacity { get; set; } = 2;

        /// <summary>
        /// These are settable statics, so a change affects every later reader process-wide.
        /// </summary>
        public static int MaximumGolferCapacity { get; set; } = 110;
    }
}
