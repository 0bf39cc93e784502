/*
 * Answer to a challenge invite; values start at 1, so the default 0 matches neither.
 */
namespace CyleRa.Compete.CoursePlay.Models
{
    public enum ChallengeInviteStatus
    {
        Declined = 1,
        Accepted = 2
    }
}
