/*
 * String keys, each equal to its own name, for golf course, tee detail and score change entries.
 */
namespace CyleRa.Compete.WatchApp.CoursePlay.Util
{
    public static class DataContainerKeys
    {
        public const string GolfCourseKey = "GolfCourseKey";
        public const string TeeDetailKey = "TeeDetailKey";

        public const string ScoreChangeContextKey = "ScoreChangeContextKey";
    }
}
