/*
 * Watch command kinds for account, round game, scoring and competition messages; Unknown is the
 * zero default.
 */
namespace CyleRa.Compete.WatchApp.Core.Models
{
    public enum CommandType
    {
        Unknown,

        AccountUpdate,
        RoundGameUpdate,

        RoundGameState,
        RoundGameStart,
        RoundGameEnd,
        ScoreUpdate,

        CompetitionDetails,
        CompetitionLeaderboard
    }
}
