/*
 * Extension methods giving the display name and description of a side-game challenge type. Only
 * Round and Custom have text; any other value gives null from both.
 */
using CyleRa.Compete.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.Util
{
    public static class SideGameChallengeUtil
    {
        /// <summary>
        /// Callers must handle null for any type other than Round and Custom.
        /// </summary>
        public static string GetName(this SideGameChallengeType challengeType)
        {
            switch (challengeType)
            {
                case SideGameChallengeType.Round:
                    return "Round Challenge";
                case SideGameChallengeType.Custom:
                    return "Custom Challenge";
                default:
                    return null;
            }
        }

        public static string GetDescription(this SideGameChallengeType challengeType)
        {
            switch (challengeType)
            {
                case SideGameChallengeType.Round:
                    return "You can add a Challenge to the following Games.";
                case SideGameChallengeType.Custom:
                    return "Add to the thrill with one-off Challenges like Closest to the Pin.";
                default:
                    return null;
            }
        }
    }
}
