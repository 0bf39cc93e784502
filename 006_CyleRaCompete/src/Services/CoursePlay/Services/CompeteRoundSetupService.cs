using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Services;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    /// <summary>
    /// Provides round setup services for Compete
    /// </summary>
    public class CompeteRoundSetupService : RoundSetupService, ICompeteRoundSetupService
    {
        #region ICompeteScoringService Implementation

        /// <summary>
        /// Gets or sets the player's selected starting hole
        /// </summary>
        public int StartingHole { get; set; } = 1;

        #endregion
       
        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of the CompeteRoundSetupService
        /// </summary>
        /// <param name="roundsService">The player rounds service</param>
        public CompeteRoundSetupService(IPlayerRoundsService roundsService) : base(roundsService) { }

        #endregion

        #region Public Methods
       
        /// <summary>
        /// Returns the setup integrity token
        /// </summary>
        /// <returns>The token</returns>
        public override int GetRoundSetupToken()
        {
            // Call the base version and return what it gives us
            return base.GetRoundSetupToken();
        }

        #endregion

        #region RoundSetupService Overrides

        /// <summary>
        /// Validates the round setup requirements
        /// </summary>
        /// <returns>True if round setup is valid, otherwise false</returns>
        protected override bool IsRoundSetupValid()
        {
            // Both checks always run, even when the first one already fails.
            var invalidCount = 0;

            // Validate round setup
            if (!base.IsRoundSetupValid())
            {
                invalidCount++;
            }

            // Get the hole count
            var holes = SelectedGolfCourse?.NumberOfHoles ?? 0;
            // With no course selected the hole count is 0, so every starting hole fails and the
            // setup is invalid.
            if (StartingHole < 1 || StartingHole > holes)
            {
                invalidCount++;
            }

            // Valid only when the base checks pass and the starting hole lies within 1 and the
            // course's hole count.
            return invalidCount == 0;
        }

        /// <summary>
        /// Resets the round setup
        /// </summary>
        public override void ResetRoundSetup()
        {
            // Call base
            base.ResetRoundSetup();

            // Reset Compete properties
            StartingHole = 1;
        }

        #endregion
    }
}
