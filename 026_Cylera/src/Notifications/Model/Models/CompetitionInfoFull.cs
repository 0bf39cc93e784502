/*
 * Extends the competition summary with venue coordinates, notes, join code, ranking format,
 * visibility, scoring method, end time and time zone.
 */
namespace Cylera.Notifications.Model.Models;

using System;
using Notifications.Model.Enums;

public class CompetitionInfoFull : CompetitionInfo
{
    public decimal VenueLatitude { get; set; }

    public decimal VenueLongitude { get; set; }

    public string Notes { get; set; }

    public string CompetitionJoinCode { get; set; }

    public CompetitionRankingFormat CompetitionRankingFormat { get; set; }

    public CompetitionVisibility CompetitionVisibility { get; set; }

    public CompetitionScoringMethodology CompetitionScoringMethodology { get; set; }

    public DateTime EndTimeUtc { get; set; }

    /// <summary>
    /// Hides the base Course rather than overriding it, so code holding a CompetitionInfo reference
    /// reads the base property.
    /// </summary>
    public CourseInfoFull Course { get; set; }

    public string Timezone { get; set; }
}
