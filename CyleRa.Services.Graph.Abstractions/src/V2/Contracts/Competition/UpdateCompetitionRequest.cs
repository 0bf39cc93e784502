/*
 * Carries a competition's editable settings: title, join code, type and format, handicap settings,
 * invite permission, UTC start and end, and notes.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition
{
    public class UpdateCompetitionRequest
    {
        public string Title { get; set; }
        public string JoinCode { get; set; }
        public CompetitionType CompetitionType { get; set; }
        public GameFormat GameFormat { get; set; }
        public int HandicapPercentage { get; set; }
        public int HandicapSetting { get; set; }
        public bool AllowNonAdminInvites { get; set; }
        public DateTime StartDateTimeUtc { get; set; }
        public DateTime EndDateTimeUtc { get; set; }
        /// <summary>
        /// Keyed by CompetitionNoteType, so each note type holds at most one text.
        /// </summary>
        public Dictionary<CompetitionNoteType, string> CompetitionNotes { get; set; }
    }
}
