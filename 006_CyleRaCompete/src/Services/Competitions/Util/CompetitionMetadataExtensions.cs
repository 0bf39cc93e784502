using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;
using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.Competitions.Util
{
    /// <summary>
    /// Extension methods supporting CompetitionMetadata operations.
    /// </summary>
    public static class CompetitionMetadataExtensions
    {
        /// <summary>
        /// Determines whether the specified competition metadata is associated with a division entry.
        /// </summary>
        /// <param name="competitionDetails">The competition details.</param>
        /// <returns><c>true</c> if the competition metadata references a division entry; otherwise, <c>false</c>.</returns>
        public static bool HasDivisionEntry(this CompetitionMetadata competitionDetails)
        {
            // Withdrawn or disqualified entries still count here; use HasValidDivisionEntry to
            // exclude them.
            return competitionDetails?.CurrentUserEntry != null;
        }

        /// <summary>
        /// Determines whether this instance is a valid division entry; not withdrawn and not disqualified.
        /// </summary>
        /// <param name="competitionDetails">The competition details.</param>
        /// <returns><c>true</c> if [is valid division entry]; otherwise, <c>false</c>.</returns>
        public static bool HasValidDivisionEntry(this CompetitionMetadata competitionDetails)
        {
            return competitionDetails?.CurrentUserEntry != null && competitionDetails.CurrentUserEntry.IsWithdrawn == false && competitionDetails.CurrentUserEntry.IsDisqualified == false;
        }

        /// <summary>
        /// Determines whether the player round is finalized.
        /// </summary>
        /// <param name="competitionDetails">The competition details.</param>
        /// <returns><c>true</c> if the referenced player round has been finalized; otherwise, <c>false</c>.</returns>
        public static bool IsPlayerRoundFinalized(this CompetitionMetadata competitionDetails)
        {
            return competitionDetails?.CurrentUserPlayerRound?.PlayerRoundFinalized ?? false;
        }

        /// <summary>
        /// Gets the player round scorecard status.
        /// </summary>
        /// <param name="competitionDetails">The competition details.</param>
        /// <returns>A <see cref="CompetitionDivisionEntryPlayerRoundStatus"/> representing the current user player round scorecard status.</returns>
        public static CompetitionDivisionEntryPlayerRoundStatus GetPlayerRoundScorecardStatus(this CompetitionMetadata competitionDetails)
        {
            // With no player round, the status is treated as Unstarted, so CanStartRound can still
            // succeed.
            return competitionDetails?.CurrentUserPlayerRound?.ScorecardStatus ?? CompetitionDivisionEntryPlayerRoundStatus.Unstarted;
        }

        /// <summary>
        /// Determines whether the specified competition metadata allows joins by specified customer.
        /// </summary>
        /// <param name="competitionDetails">The competition details to evaluate.</param>
        /// <param name="customerId">The customer to evaluate joinability by.</param>
        /// <returns>true if the specified customer can join the competition; otherwise false.</returns>
        /// <exception cref="System.ArgumentException">competitionDetails</exception>
        public static bool IsJoinableBy(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails?.Competition == null) throw new ArgumentException(nameof(competitionDetails));

            var hasCompetitionEntry = competitionDetails.HasDivisionEntry();
            var isValidUser = competitionDetails.IsValidUser(customerId);

            // Any entry, even a withdrawn one, blocks rejoining.
            return isValidUser && hasCompetitionEntry == false && competitionDetails.Competition.IsAcceptingEntries();
        }

        /// <summary>
        /// Determines whether the specified competition metadata allows leaves by the specified customer.
        /// </summary>
        /// <param name="competitionDetails">The competition details to evaluate.</param>
        /// <param name="customerId">The customer to evaluate against.</param>
        /// <returns>true if the specified customer is allowed to leave the competition; otherwise false.</returns>
        /// <exception cref="System.ArgumentException">competitionDetails</exception>
        public static bool IsLeaveableBy(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails?.Competition == null) throw new ArgumentException(nameof(competitionDetails));

            var hasCompetitionEntry = competitionDetails.HasDivisionEntry();
            var isValidUser = competitionDetails.IsValidUser(customerId);

            if (isValidUser && hasCompetitionEntry)
            {
                var userEntry = competitionDetails.CurrentUserEntry;

                var isNotWithdrawn = userEntry.IsWithdrawn == false && userEntry.IsDisqualified == false;
                // Uses the inclusive HasEnded, so leaving is refused from the exact end time
                // onward.
                var hasNotEnded = competitionDetails.Competition.HasEnded();
                var isOpen = competitionDetails.Competition.CompetitionStatus == CompetitionStatus.Open;

                return isNotWithdrawn && hasNotEnded == false && isOpen;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified competition allows closures by the specified customer.
        /// </summary>
        /// <param name="competitionDetails">The competition details to examine.</param>
        /// <param name="customerId">The customer to evaluate against.</param>
        /// <returns>true if the specifed customer can close the competition; otherwise false.</returns>
        public static bool IsCloseableBy(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails?.Competition == null) throw new ArgumentException(nameof(competitionDetails));

            // Closing from metadata also requires the submission cutoff to have passed, or every
            // entry to be complete.
            return competitionDetails.Competition.IsCloseableBy(customerId) &&
                   (competitionDetails.Competition.GetSubmissionCutoffTime() <= DateTime.Now || competitionDetails.IsScoringComplete());
        }

        /// <summary>
        /// Determines whether this competition has completed all entries.
        /// </summary>
        /// <param name="competitionDetails">The competition details to examine.</param>
        /// <returns>true if the competition is in a completed state; otherwise false.</returns>
        public static bool IsScoringComplete(this CompetitionMetadata competitionDetails)
        {
            // The -1 defaults ensure that, without status counts, the counts never equal the total,
            // so the result is false.
            var completeCount = -1;
            var openCount = -1;
            var missingCount = -1;
            var total = competitionDetails?.Division?.ActiveEntries ?? 0;

            var divisionSummary = competitionDetails?.DivisionSummary;

            if (divisionSummary?.StatusCounts != null)
            {
                // A status absent from the dictionary counts as zero.
                divisionSummary.StatusCounts.TryGetValue(CompetitionDivisionEntryPlayerRoundStatus.Complete, out completeCount);
                divisionSummary.StatusCounts.TryGetValue(CompetitionDivisionEntryPlayerRoundStatus.Open, out openCount);
                divisionSummary.StatusCounts.TryGetValue(CompetitionDivisionEntryPlayerRoundStatus.Unstarted, out missingCount);
            }

            // completeCount > 0 stops a division with zero entries from counting as complete.
            return (total == completeCount) && (completeCount > 0) && (openCount == 0) && (missingCount == 0);
        }

        /// <summary>
        /// Determines whether the specified instance is playing round.
        /// </summary>
        /// <param name="competitionDetails">The competition details to examine.</param>
        /// <param name="customerId">The customer to validate against.</param>
        /// <returns>true if the customer is currently playing a round; otherwise false.</returns>
        /// <exception cref="System.ArgumentException">competitionDetails</exception>
        public static bool IsPlayingRound(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails?.Competition == null) throw new ArgumentException(nameof(competitionDetails));

            var isValidUser = competitionDetails.IsValidUser(customerId);
            var isPlayerRoundOpen = competitionDetails.GetPlayerRoundScorecardStatus() == CompetitionDivisionEntryPlayerRoundStatus.Open;

            return isValidUser && isPlayerRoundOpen;
        }

        /// <summary>
        /// Determines whether the customer has an entry, is valid, and able to start round.
        /// </summary>
        /// <param name="competitionDetails">The competition details to examine.</param>
        /// <param name="customerId">The customer to validate against.</param>
        /// <returns>true if the customer can start round for the competition; otherwise false.</returns>
        /// <exception cref="System.ArgumentException">competitionDetails</exception>
        public static bool CanStartRound(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails?.Competition == null) throw new ArgumentException(nameof(competitionDetails));

            var hasDivisionEntry = competitionDetails.HasValidDivisionEntry();
            var isValidUser = competitionDetails.IsValidUser(customerId);

            if (isValidUser && hasDivisionEntry)
            {
                // InProgress ties starting a round to the window between start and the inclusive
                // submission cutoff.
                var isCompetitionValid = competitionDetails.Competition.InProgress() ;
                var isRoundUnstarted = competitionDetails.GetPlayerRoundScorecardStatus() == CompetitionDivisionEntryPlayerRoundStatus.Unstarted;

                return isCompetitionValid && isRoundUnstarted;
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance can resume round.
        /// </summary>
        /// <param name="competitionDetails">The competition details to examine.</param>
        /// <param name="customerId">The customer to validate against.</param>
        /// <returns>true if the customer can resume a round; otherwise false.</returns>
        /// <exception cref="System.ArgumentException">competitionDetails</exception>
        public static bool CanResumeRound(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails?.Competition == null) throw new ArgumentException(nameof(competitionDetails));

            var hasDivisionEntry = competitionDetails.HasValidDivisionEntry();
            var isValidUser = competitionDetails.IsValidUser(customerId);

            if (isValidUser && hasDivisionEntry)
            {
                var isCompetitionValid = competitionDetails.Competition.InProgress();
                // Any status other than Unstarted counts as begun, including Complete;
                // finalization is checked separately.
                var isRoundUnstarted = competitionDetails.GetPlayerRoundScorecardStatus() != CompetitionDivisionEntryPlayerRoundStatus.Unstarted;
                var isRoundFinalized = competitionDetails.IsPlayerRoundFinalized();

                return isCompetitionValid && isRoundUnstarted && (isRoundFinalized == false);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified customer is valid for the referenced competition details.
        /// </summary>
        /// <param name="competitionDetails">The competition details.</param>
        /// <param name="customerId">The customer ID, usually the requesting customer's ID.</param>
        /// <returns><c>true</c> if the specified customer is valid for the competition details; otherwise, <c>false</c>.</returns>
        private static bool IsValidUser(this CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails == null) throw new ArgumentNullException(nameof(competitionDetails));

            var hasDivisionEntry = competitionDetails.HasDivisionEntry();
            var userEntry = competitionDetails.CurrentUserEntry;

            // An empty or null customerId is never valid, whether or not an entry exists.
            var isUserIdAvailable = string.IsNullOrEmpty(customerId) == false;
            var isValidUser = string.Equals(customerId, userEntry?.GetCustomerId(), StringComparison.OrdinalIgnoreCase);

            // With no entry, any non-empty id is valid so joiners pass; with an entry, the id must
            // match it, ignoring case.
            return (isUserIdAvailable && hasDivisionEntry == false) || (isUserIdAvailable && isValidUser);
        }
    }
}
