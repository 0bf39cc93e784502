/*
 * Describes a new competition: title and notes, an optional course, host country, UTC start and
 * end, entry terms, scoring options, who may invite, and how it can be found.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition
{
    public class CreateSimpleCompetitionRequest
    {
        public string Title { get; set; }
        public string Notes { get; set; }
        public int? GolfCourseId { get; set; }
        public string HostCountry { get; set; }
        public DateTime StartDateTimeUtc { get; set; }
        public DateTime EndDateTimeUtc { get; set; }
        /// <summary>
        /// Entry and submission cutoffs are short minute counts, so each is at most 32767.
        /// </summary>
        public short EntryCutoffMinutes { get; set; }
        public short SubmissionCutoffMinutes { get; set; }
        public short Capacity { get; set; }
        public decimal EntryFee { get; set; }
        public PaymentType PaymentType { get; set; }
        public int HandicapPercentage { get; set; }
        /// <summary>
        /// Null leaves the scoring choice unset, which is distinct from false.
        /// </summary>
        public bool? StablefordScoring { get; set; }
        public bool AllowNonAdminInvites { get; set; }
        public CompetitionVisibility Visibility { get; set; }
        public CompetitionSearchability Searchability { get; set; }
        public string JoinCode { get; set; }
        public string MaleTeeMarker { get; set; }
        public string FemaleTeeMarker { get; set; }
    }
}
