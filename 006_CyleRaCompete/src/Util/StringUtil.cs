using CyleRa.Compete.CoursePlay.Util;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Display text for values shown across screens.
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// One decimal, plus handicaps (negative values) with a leading '+', as the scorecard shows them.
        /// </summary>
        public static string HandicapText(float handicap) => ScorecardUtil.GetHcpText(handicap);
    }
}
