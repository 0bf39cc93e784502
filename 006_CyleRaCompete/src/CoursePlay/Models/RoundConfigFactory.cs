/*
 * Builds RoundConfiguration objects, pairing each round setting with flags for whether the user
 * may edit or see it. Create gives the base defaults, and the other two methods start from that
 * base and overwrite fields. CreateForCompetition derives course, holes, tees, format and handicap
 * from competition metadata and locks most of them. CreateForGroupScoring locks the course,
 * handicap toggle and golfer list and hides the starting hole.
 */
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Linq;

namespace CyleRa.Compete.CoursePlay.Models
{

    public static class RoundConfigFactory
    {
        /// <summary>
        /// Defaults: no course or tees chosen, 18 holes from hole 1, stroke play, handicap off;
        /// every field is editable and only round type and game format are hidden.
        /// </summary>
        public static RoundConfiguration Create()
        {
            return new RoundConfiguration
            {
                SelectedCourseId = null,
                SelectedCourseEditable = true,
                SelectedCourseHidden = false,

                RoundType = RoundType.Standard_18_Holes,
                RoundTypeEditable = true,
                RoundTypeHidden = true,

                StartingHole = 1,
                StartingHoleEditable = true,
                StartingHoleHidden = false,

                SelectedMaleTees = null,
                SelectedFemaleTees = null,
                SelectedTeesEditable = true,
                SelectedTeesHidden = false,

                GameFormat = GameFormat.Stroke,
                GameFormatEditable = true,
                GameFormatHidden = true,

                HandicapOn = false,
                HandicapOnEditable = true,
                HandicapOnHidden = false,

                GolfersEditable = true,
                GolfersHidden = false,
            };
        }

        /// <summary>
        /// Throws ArgumentException when the metadata or its competition is null; a missing golf
        /// course is allowed and leaves course and tees unset.
        /// </summary>
        public static RoundConfiguration CreateForCompetition(CompetitionMetadata competitionDetails)
        {
            if (competitionDetails?.Competition == null)
            {
                throw new ArgumentException(nameof(competitionDetails));
            }

            var competition = competitionDetails.Competition;
            var course = competitionDetails?.GolfCourse;

            var courseId = course?.CourseId;

            // The course stays editable when the competition names no course, and for practice
            // competitions even when it does.
            var isSelectedCourseEditable = courseId == null || competitionDetails.Competition.CompetitionType == CompetitionType.Practice;

            // More than 9 holes gives 18; 9 or fewer, or an unknown count (a null comparison is
            // false), gives the front nine. For example, 18 holes yields Standard_18_Holes and 9
            // yields Front_9.
            var roundType = course?.NumberOfHoles > 9 ? RoundType.Standard_18_Holes : RoundType.Front_9;

            var gameFormat = competition.GameFormat;
            var isHandicapEnabled = competition.IsHandicapEnabled();

            var courseMarkersOfDefaultTeeRaw = competition.GetDefaultCourse()?.Markers;

            // The first male and first female marker of the competition's default course become
            // the tee defaults.
            var defaultMaleCourseMarker = courseMarkersOfDefaultTeeRaw?.GetMarkersByGender(Mobile.Models.Enumerations.Gender.Male)?.FirstOrDefault();
            var defaultFemaleCourseMarker = courseMarkersOfDefaultTeeRaw?.GetMarkersByGender(Mobile.Models.Enumerations.Gender.Female)?.FirstOrDefault();

            // Matches the default marker name against the course's tee markers ignoring case; with
            // no default marker or no match the tee stays null.
            var selectedMaleTees = course?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, defaultMaleCourseMarker?.MarkerName, StringComparison.OrdinalIgnoreCase));
            var selectedFemaleTees = course?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, defaultFemaleCourseMarker?.MarkerName, StringComparison.OrdinalIgnoreCase));

            // Tees are editable when the course is, or when neither gendered default tee could be
            // matched.
            var isSelectedTeesEditable = isSelectedCourseEditable || (selectedMaleTees == null && selectedFemaleTees == null);

            var roundConfigFactory = RoundConfigFactory.Create();
            roundConfigFactory.SelectedCourseId = courseId;
            roundConfigFactory.SelectedCourseEditable = isSelectedCourseEditable;

            roundConfigFactory.RoundType = roundType;
            // Only a course with more than 9 holes lets the user change the round type; an unknown
            // count locks it. The hidden flag keeps the Create default.
            roundConfigFactory.RoundTypeEditable = course?.NumberOfHoles > 9;

            roundConfigFactory.SelectedMaleTees = selectedMaleTees;
            roundConfigFactory.SelectedFemaleTees = selectedFemaleTees;
            roundConfigFactory.SelectedTeesEditable = isSelectedTeesEditable;

            roundConfigFactory.GameFormat = gameFormat;
            // Format and handicap come from the competition and are locked, while their hidden
            // flags keep the Create defaults.
            roundConfigFactory.GameFormatEditable = false;

            roundConfigFactory.HandicapOn = isHandicapEnabled;
            roundConfigFactory.HandicapOnEditable = false;

            // The starting hole keeps its editable default of 1, but the golfer list is locked and
            // hidden.
            roundConfigFactory.GolfersEditable = false;
            roundConfigFactory.GolfersHidden = true;

            return roundConfigFactory;
        }

        /// <summary>
        /// Keeps the Create defaults for round type, tees and format but locks the course and
        /// handicap toggle, and locks and hides both the starting hole and the golfer list.
        /// </summary>
        public static RoundConfiguration CreateForGroupScoring()
        {
            var roundConfigFactory = Create();

            roundConfigFactory.SelectedCourseEditable = false;

            roundConfigFactory.StartingHoleEditable = false;
            roundConfigFactory.StartingHoleHidden = true;

            roundConfigFactory.HandicapOnEditable = false;
            roundConfigFactory.GolfersEditable = false;
            roundConfigFactory.GolfersHidden = true;

            return roundConfigFactory;
        }
    }
}
