/*
 * Builds a "city, state, country" summary from either address model, skipping parts that are null
 * or empty.
 */
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class SanitizedAddressExtensions
    {
        public static string GetAddress(this SanitizedAddress address)
        {
            var city = address?.City ?? string.Empty;
            var state = address?.StateProvince ?? string.Empty;
            var country = address?.Country ?? string.Empty;

            // For City "Austin", a null StateProvince and Country "US", this gives "Austin, US". A
            // null address gives an empty string, while whitespace-only parts are kept.
            return string.Join(", ", new[] { city, state, country }.Where(x => !string.IsNullOrEmpty(x)).ToArray());
        }

        public static string GetAddress(this Address address)
        {
            var city = address?.Municipality ?? string.Empty;
            var state = address?.StateProvince ?? string.Empty;
            var country = address?.CountryCode ?? string.Empty;

            return string.Join(", ", new[] { city, state, country }.Where(x => !string.IsNullOrEmpty(x)).ToArray());
        }
    }
}
