/*
 * Lists a competition with its type, status, visibility, format, handicap percentage, UTC schedule
 * and computed cutoffs, entry fee range, creator, invite rules, codes, notes, courses, customer
 * profiles, sponsorship and available actions.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// A competition as listed.
    /// </summary>
    public class CompetitionSummary
    {
        public int CompetitionId { get; set; }
        public string Title { get; set; }
        public CompetitionType CompetitionType { get; set; }
        public CompetitionStatus CompetitionStatus { get; set; }
        public CompetitionVisibility CompetitionVisibility { get; set; }
        public GameFormat GameFormat { get; set; }
        public int HandicapPercentage { get; set; }
        public DateTime StartTimeUtc { get; set; }
        public DateTime EndTimeUtc { get; set; }
        /// <summary>
        /// Both cutoffs arrive as computed UTC times, unlike the minute counts a create request
        /// sends.
        /// </summary>
        public DateTime EntryCutoffComputedUtc { get; set; }
        public DateTime ScoreCardSubmissionCutoffComputedUtc { get; set; }
        public decimal MinimumEntryFree { get; set; }
        public decimal MaximumEntryFee { get; set; }
        /// <summary>
        /// The creator is identified by a Guid, the same kind of customer id the requests use.
        /// </summary>
        public Guid CreatedByCustomerId { get; set; }
        public bool AllowNonAdminInvites { get; set; }
        public string JoinCode { get; set; }
        public string CompetitionSearchCode { get; set; }
        /// <summary>
        /// Keyed by CompetitionNoteType, so there is at most one text per note type.
        /// </summary>
        public Dictionary<CompetitionNoteType, string> CompetitionNotes { get; set; }
        public List<CompetitionCourse> Courses { get; set; }
        public List<CustomerProfileSummary> CustomerProfiles { get; set; }
        public SponsorshipCampaign SponsorshipCampaign { get; set; }
        /// <summary>
        /// Holds a single CompetitionAction value from the WorkflowFlags namespace.
        /// </summary>
        public CompetitionAction CompetitionActions { get; set; }
    }
}
