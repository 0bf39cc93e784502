namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    /// <summary>What a challenge's reference id points at; sent to the API as its integer value.</summary>
    public enum ChallengeType
    {
        /// <summary>The reference id is a shared scorecard id.</summary>
        CasualPlay,
        /// <summary>The reference id is a tournament id.</summary>
        Tournament
    }
}
