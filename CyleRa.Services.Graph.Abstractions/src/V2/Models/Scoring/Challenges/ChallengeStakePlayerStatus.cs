/*
 * No explicit values are given, so NotJoined is 0 and Accepted is 1; their order matters.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    public enum ChallengeStakePlayerStatus
    {
        NotJoined,
        Accepted
    }
}
