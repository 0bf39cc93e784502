/*
 * Side game challenge kinds; zero, the enum default, names neither member.
 */
namespace CyleRa.Compete.CoursePlay.Models
{
    public enum SideGameChallengeType
    {
        Round = 1,
        Custom = 2
    }
}
