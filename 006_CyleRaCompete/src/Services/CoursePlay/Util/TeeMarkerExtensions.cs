/*
 * Tee-marker helpers for case-insensitive name matching, front, back and total yardages for a
 * gender, and the first rating for each gender. The yardage helpers use the requested gender's
 * figure and fall back to the other gender's figure when it is zero.
 */
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using System;
using System.Linq;

namespace CyleRa.Compete.Services.CoursePlay.Util
{
    public static class TeeMarkerExtensions
    {
        /// <summary>
        /// Tests equality, not ordering, ignoring case; a null marker or name matches only a null
        /// on the other side.
        /// </summary>
        public static bool CompareTo(this TeeMarker teeMarker, string markerName) => string.Equals(teeMarker?.Name, markerName, StringComparison.OrdinalIgnoreCase);

        public static int GetTotalDistanceYards(this TeeMarker teeMarker, Gender gender = Gender.Male)
        {
            // Each nine picks its figure on its own, so a total can mix genders. Example: male
            // with FrontNine 0, FrontNineFemale 2600 and BackNine 3300 gives 2600 + 3300 = 5900;
            // if both figures for a nine are zero, that nine adds 0.
            var front = gender == Gender.Male ? !teeMarker.FrontNineDistanceYards.Equals((short)0) ? teeMarker?.FrontNineDistanceYards ?? 0 : teeMarker?.FrontNineFemaleDistanceYards ?? 0
                                              : !teeMarker.FrontNineFemaleDistanceYards.Equals((short)0) ? teeMarker?.FrontNineFemaleDistanceYards ?? 0 : teeMarker?.FrontNineDistanceYards ?? 0;

            var back = gender == Gender.Male ? !teeMarker.BackNineDistanceYards.Equals((short)0) ? teeMarker?.BackNineDistanceYards ?? 0 : teeMarker?.BackNineFemaleDistanceYards ?? 0
                                             : !teeMarker.BackNineFemaleDistanceYards.Equals((short)0) ? teeMarker?.BackNineFemaleDistanceYards ?? 0 : teeMarker?.BackNineDistanceYards ?? 0;

            return front + back;
        }

        /// <summary>
        /// Applies the same fallback as the total, for the front nine alone.
        /// </summary>
        public static int GetFrontNineDistanceYards(this TeeMarker teeMarker, Gender gender = Gender.Male)
        {
            if (gender == Gender.Male)
            {
                return teeMarker.FrontNineDistanceYards.Equals((short)0) ? teeMarker?.FrontNineFemaleDistanceYards ?? 0 : teeMarker?.FrontNineDistanceYards ?? 0;
            }

            return teeMarker.FrontNineFemaleDistanceYards.Equals((short)0) ? teeMarker?.FrontNineDistanceYards ?? 0 : teeMarker?.FrontNineFemaleDistanceYards ?? 0;
        }

        public static int GetBackNineDistanceYards(this TeeMarker teeMarker, Gender gender = Gender.Male)
        {
            if (gender == Gender.Male)
            {
                return teeMarker.BackNineDistanceYards.Equals((short)0) ? teeMarker?.BackNineFemaleDistanceYards ?? 0 : teeMarker?.BackNineDistanceYards ?? 0;
            }

            return teeMarker.BackNineFemaleDistanceYards.Equals((short)0) ? teeMarker?.BackNineDistanceYards ?? 0 : teeMarker?.BackNineFemaleDistanceYards ?? 0;
        }

        /// <summary>
        /// Returns the first rating whose Gender matches; null when Ratings is null or has no such
        /// entry.
        /// </summary>
        public static TeeMarkerRating GetRatingMale(this TeeMarker teeMarker) => teeMarker?.Ratings?.Where(x => x.Gender == TeeMarkerGender.Male).FirstOrDefault();

        public static TeeMarkerRating GetRatingFemale(this TeeMarker teeMarker) => teeMarker?.Ratings?.Where(x => x.Gender == TeeMarkerGender.Female).FirstOrDefault();
    }
}
