namespace CyleRa.Compete.Competitions.Util
{
    /// <summary>
    /// Competition display defaults; the remote app settings replace them at start-up.
    /// </summary>
    public static class CompetitionUtil
    {
        /// <summary>Image shown for a competition whose course has none, and for virtual competitions.</summary>
        public static string DefaulCourseImage { get; set; } = "https://www.teetimes.example/compete/images/default-course.jpg";

        /// <summary>Background image of the create-competition header.</summary>
        public static string CreateCompImage { get; set; } = "https://www.teetimes.example/compete/images/create-competition.jpg";

        /// <summary>Radius of the nearby competitions search.</summary>
        public static int NearbyDistanceMiles { get; set; } = 50;
    }
}
