namespace CyleRa.Compete.Services.Competitions.Interfaces
{
    /// <summary>
    /// The setup stage a <see cref="CompetitionSetupException"/> reports.
    /// </summary>
    public enum CompetitionSetupError
    {
        /// <summary>The service has no configuration or course to build from.</summary>
        UninitializedLocal,
        /// <summary>The configuration failed validation.</summary>
        InvalidCompetitionSetup,
        /// <summary>The backend refused or failed the creation.</summary>
        FailedCreation
    }
}
