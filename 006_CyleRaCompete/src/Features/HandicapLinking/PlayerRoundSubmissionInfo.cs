/*
 * Holds display data for one player's round submission: identity and avatar, course, front, back
 * and total scores, and tee details, with course rating and slope kept as strings rather than
 * numbers.
 */
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Rounds;

namespace CyleRa.Compete.Features.HandicapLinking
{
    public class PlayerRoundSubmissionInfo
    {
        public string Name { get; set; }

        public string Initials { get; set; }

        public string CourseName { get; set; }

        public string ProfileImageUri { get; set; }
        
        public int FrontScore { get; set; }

        public int BackScore { get; set; }

        public int TotalScore { get; set; }
        
        public string TeeMarker { get; set; }

        public string CourseRating { get; set; }

        public string CourseSlope { get; set; }
    }
}
