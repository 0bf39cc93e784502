/*
 * Formats a course address as one comma-separated line: street, city, state with postal code, then
 * country. It works for both GolfCourse and CompetitionCourse. A null course or address yields ",
 * , ,".
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class GolfCourseExtensions
    {
        public static string GetFormattedAddress(this GolfCourse golfCourse)
        {
            var address = golfCourse?.Address;
            // Line2 follows Line1 after a space; Trim removes that space when either part is
            // missing.
            var line = $"{address?.Line1 ?? string.Empty} {address?.Line2 ?? string.Empty}".Trim();
            var city = (address?.Municipality ?? string.Empty).Trim();
            var stateZip = $"{address?.StateProvince ?? string.Empty} {address?.PostalCode ?? string.Empty}".Trim();
            var country = (address?.CountryCode ?? string.Empty).Trim();

            // Some course addresses (i.e. Hilton Head) include the city with their address
            // Exclude it from the formatted version if this is the case
            if (!string.IsNullOrEmpty(city) && line.Contains(city))
            {
                return line;
            }

            // Empty parts are not skipped, so a missing city leaves adjacent separators, as in "1
            // Main St, , SC 29928, US".
            return string.Join(", ", line, city, stateZip, country).Trim();
        }

        public static string GetFormattedAddress(this CompetitionCourse golfCourse)
        {
            var address = golfCourse?.Address;
            var line = $"{address?.Line1 ?? string.Empty} {address?.Line2 ?? string.Empty}".Trim();
            var city = (address?.Municipality ?? string.Empty).Trim();
            var stateZip = $"{address?.StateProvince ?? string.Empty} {address?.PostalCode ?? string.Empty}".Trim();
            var country = (address?.CountryCode ?? string.Empty).Trim();

            // This overload has no city-in-line check, so a city repeated in the street line
            // appears twice.
            return string.Join(", ", line, city, stateZip, country).Trim();
        }
    }
}
