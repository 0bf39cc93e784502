/*
 * Lists the actions a competition can offer as bit flags, so several combine in one value: Join |
 * Share is 1 + 64 = 65, and None (0) means no action.
 */
namespace CyleRa.Compete.Services.Competitions.Models
{
    [Flags]
    public enum CompetitionAction
    {
        None = 0,
        Join = 1,
        Leave = 2,
        Edit = 4,
        RemoveEntry = 8,
        Cancel = 16,
        Close = 32,
        Share = 64,
        StartRound = 128,
        ResumeRound = 256,
    }
}
