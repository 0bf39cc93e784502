/*
 * Checks that GnDeepLinkUtil and LinkBuilder join a base URL and a path with exactly one slash.
 */
using CyleRa.Mobile.Util.DeepLinks;

namespace CyleRa.Mobile.Util.DeepLinks.Tests
{
    public class DeepLinkTests
    {
        [Fact]
        public void Links_JoinTheBaseWithExactlyOneSlash()
        {
            Assert.Equal("https://www.cylera.example/golfer/42", GnDeepLinkUtil.GetPublicProfileUrl("42"));
            Assert.Equal("https://www.cylera.example/account/booking-history/7/details?sanitized=true", GnDeepLinkUtil.GetReservationUrl("7", true));
            Assert.Equal("https://www.cylera.example/tee-times/search#q=x", GnDeepLinkUtil.GetTeeTimeSearchUrl("q=x"));
            // The base carries surrounding spaces and trailing slashes, and the path two leading
            // slashes; both are cut down to a single joining slash.
            var builder = new LinkBuilder(" https://a.example// ");
            Assert.Equal("https://a.example/courses/7", builder.GetAbsoluteUrl("//courses/{0}", "7"));
        }
    }
}
