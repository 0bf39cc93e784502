/*
 * Lists the URL schemes and host names that the app's deep-link handling recognises.
 */
namespace CyleRa.Compete.DeepLinking.Util
{
    public static class Constants
    {
        public const string SchemeHttp = "http";
        public const string SchemeHttps = "https";
        public const string SchemeCompete = "compete";
        public const string SchemeCompeteUUID = "compete-fcdfdd14-332e-4028-a448-2c3dcfd1d83b";

        public const string AuthorityCompeteFull = "www.compete.fairway.example";
        public const string AuthorityCompeteShort = "compete.fairway.example";
        public const string AuthorityCyleRa = "www.fairway.example";

        /// <summary>
        /// Accepted schemes: both web schemes plus the two app-specific ones.
        /// </summary>
        public static readonly string[] Schemes = new[] { "http", "https", SchemeCompete, SchemeCompeteUUID };

        /// <summary>
        /// Accepted hosts: the full and short app hosts and the main site host.
        /// </summary>
        public static readonly string[] Authorities = new[] { AuthorityCompeteFull, AuthorityCompeteShort, AuthorityCyleRa };
    }
}
