/*
 * Turns a competition detail and an optional golf course into header display strings: competition
 * name, course image and name, game format, date range and host name.
 */
using CyleRa.Compete.Services.Competitions.Util;

using CyleRa.Compete.Services.CoursePlay.Util;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class CompetitionHeaderItem : ViewItem<CompetitionDetail>
    {
        public GolfCourse GolfCourse { get; set; }

        public string CompetitionNameText => Data?.Title;
        public string LocationImageUrl => GolfCourse?.GolfFacilityImageMedium;
        /// <summary>
        /// Falls back to an empty string when no course is set, while the image URL stays null.
        /// </summary>
        public string LocationNameText => GolfCourse?.CourseName ?? string.Empty;
        public string GameFormatText => Data?.GameFormat.GetName();
        public string CompetitionDateText
        {
            get
            {
                // Both ends use day-of-week, month and day with no year; with null Data both
                // strings are null.
                var start = Data?.GetStartTime().ToString("ddd MMM dd");
                var end = Data?.GetEndTime().ToString("ddd MMM dd");

                // A range is shown only when both ends formatted, otherwise the property yields
                // null rather than half a range.
                if (!string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(end))
                {
                    return string.Join(" - ", start, end);
                }

                return null;
            }
        }
        public string HostedByText
        {
            get
            {
                CustomerBase profile = Data?.GetOwnerProfile();

                if (profile != null)
                {
                    // Joins the names with a space and trims, so a missing first or last name
                    // leaves no stray space.
                    return (profile.FirstName + " " + profile.LastName)?.Trim();
                }

                // Both a null Data and a missing owner profile fall back to the placeholder text.
                return TextResource.ValuePlaceholder;
            }
        }
    }
}
