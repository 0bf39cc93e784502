/*
 * Icons for the actions in the competition-detail status bar, including registration state.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public enum CompDetailStatusBarIcon
    {
        Leaderboard,
        Share,
        Registered,
        More,
        Leave,
        Edit,
        Cancel,
        NotRegistered
    }
}
