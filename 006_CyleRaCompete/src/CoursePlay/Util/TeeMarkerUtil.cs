/*
 * Extension methods that narrow tee markers by gender. One overload keeps course tee markers rated
 * for the gender, and another keeps competition division markers whose gender mask admits it. The
 * outing overload picks a single marker: the first player round's recorded marker when the genders
 * match, otherwise the second-longest marker rated for the gender.
 */
using CyleRa.Compete.Services.CoursePlay.Util;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CustomerGender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;

namespace CyleRa.Compete.CoursePlay.Util
{
    public static class TeeMarkerUtil
    {
        public static IList<TeeMarker> GetMarkersByGender(this IList<TeeMarker> teeMarkers, Gender gender)
        {
            // Male keeps markers with a male rating, and any other gender keeps markers with a
            // female rating; a null list gives null.
            return teeMarkers?.Where(teeMarker =>
                gender == Gender.Male ? teeMarker.GetRatingMale() != null : teeMarker.GetRatingFemale() != null).ToList();
        }

        public static TeeMarker GetMarkersByGender(this IList<TeeMarker> teeMarkers, CustomerGender gender, GolfOutingRoundDetail outingRound)
        {
            // Try first to guess the correct marker by using the player's gender
            var playerRound = outingRound.PlayerRounds[0];
            // Only the first player round is consulted, so the outing must hold at least one.
            if (playerRound.PlayerGender == gender)
            {
                var currentMarkerName = playerRound.TeeMarkerInfo?.TeeMarker ?? "";
                // Names match ignoring case, so a recorded "blue" finds a marker named "Blue".
                var currentMarker = teeMarkers.FirstOrDefault(r => r.Name.Equals(currentMarkerName, System.StringComparison.InvariantCultureIgnoreCase));
                if (currentMarker != null)
                {
                    return currentMarker;
                }
            }

            // In case that's not correct, back up plan is to get markers by gender
            var filteredTeeMarkers = teeMarkers?.Where(teeMarker =>
                gender == CustomerGender.Male ? teeMarker.GetRatingMale() != null : teeMarker.GetRatingFemale() != null).ToList();

            // Sort by total distance and return the 2nd longest golf markers by total distance
            var filteredByMostYards = filteredTeeMarkers?.OrderByDescending(r => r.GetTotalDistanceYards(gender == CustomerGender.Male ? Gender.Male : Gender.Female)).ToList();
            // With rated markers of 7000, 6500 and 6000 yards this returns the 6500 one; a single
            // marker is returned itself, and none gives null.
            return filteredByMostYards?.Count > 1 ? filteredByMostYards[1] : filteredByMostYards?.FirstOrDefault();
        }

        public static IList<CompetitionDivisionCourseMarker> GetMarkersByGender(
            this IList<CompetitionDivisionCourseMarker> courseMarkers, Gender gender)
        {
            return courseMarkers?.Where(courseMarker =>
            {
                // All admits every gender, Mens only male and Womens only female; any other mask
                // is dropped.
                switch (courseMarker.GenderMask)
                {
                    case GenderMask.All:
                        return true;
                    case GenderMask.Mens:
                        return gender == Gender.Male;
                    case GenderMask.Womens:
                        return gender == Gender.Female;
                    default:
                        return false;
                }
            }).ToList();
        }
    }
}
