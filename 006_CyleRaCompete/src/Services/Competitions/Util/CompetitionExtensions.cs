using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.WorkflowFlags;
using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Services.Graph.Abstractions.V2.Models.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.CustomerProfile;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Cylera.Social.Model;
using CyleRa.Mobile.Models.Enumerations;
using Cylera.Mobile.Services.Authentication.Models;

namespace CyleRa.Compete.Services.Competitions.Util
{
    /// <summary>
    /// Extension methods supporting Competition operations.
    /// </summary>
    public static class CompetitionExtensions
    {
		/// <summary>
		/// Determines whether the specified competition summary is handicap enabled.
		/// </summary>
		/// <param name="competition">The competition summary to check for handicap enablement.</param>
		/// <returns><c>true</c> if the competition summary uses centrally-managed Handicap Index® values; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">competition</exception>
		public static bool IsHandicapEnabled(this CompetitionSummary competition)
		{
			if (competition == null) throw new ArgumentNullException(nameof(competition));

			// Any positive percentage counts as enabled, so zero or a negative value both mean
			// handicaps are off.
			return competition.HandicapPercentage > 0;
		}

        /// <summary>
        /// Determines whether the specified competition summary is in an open state.
        /// </summary>
        /// <param name="competition">The competition summary to check for state.</param>
        /// <returns>true if the competition summary is open; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsOpen(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            return competition.CompetitionStatus == CompetitionStatus.Open;
        }
        /// <summary>
        /// Determines whether the specified competition summary is in a state of being in progress.
        /// </summary>
        /// <param name="competition">The competition summary to check for state.</param>
        /// <returns>true if the competition summary is in progress; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool InProgress(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Cutoff is inclusive here: a competition is still in progress at the exact cutoff
            // instant, unlike IsAcceptingSubmissions which requires strictly before.
            var beforeSubmitCutoff = GetSubmissionCutoffTime(competition) >= DateTime.Now;
            // All three must hold; a started competition that is not Open, such as a closed one,
            // is never in progress even before the cutoff.
            return competition.HasStarted() && beforeSubmitCutoff && competition.IsOpen();
        }
        /// <summary>
        /// Gets the start date and time of a competition.
        /// </summary>
        /// <param name="competition">The competition to extract the start date and time from.</param>
        /// <returns>A DateTime representing the start date and time of the competition.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static DateTime GetStartTime(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // The stored value is UTC and callers compare against DateTime.Now, so the conversion
            // keeps both sides in local time.
            return competition.StartTimeUtc.ToLocalTime();
        }

        /// <summary>
        /// Gets the end date and time of a competition.
        /// </summary>
        /// <param name="competition">The competition to extract the end date and time from.</param>
        /// <returns>A DateTime representing the end date and time of the competition.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static DateTime GetEndTime(this CompetitionSummary competition)
        {

            if (competition == null) throw new ArgumentNullException(nameof(competition));

            return competition.EndTimeUtc.ToLocalTime();
        }

        /// <summary>
        /// Gets the entry cut-off date and time of a competition.
        /// </summary>
        /// <param name="competition">The competition to extract the entry cut-off date and time from.</param>
        /// <returns>A DateTime representing the entry cut-off date and time of the competition.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static DateTime GetEntryCutoffTime(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // The computed cutoff is used rather than the raw start time, so entry rules follow
            // whatever offset produced it.
            return competition.EntryCutoffComputedUtc.ToLocalTime();
        }

        /// <summary>
        /// Gets the submissions cut-off date and time of a competition.
        /// </summary>
        /// <param name="competition">The competition to extract the submissions cut-off date and time from.</param>
        /// <returns>A DateTime representing the submissions cut-off date and time of the competition.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static DateTime GetSubmissionCutoffTime(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            return competition.ScoreCardSubmissionCutoffComputedUtc.ToLocalTime();
        }

        /// <summary>
        /// Determines whether the start time of the specified competition has passed.
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <returns>true if the competition is already in progress; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool HasStarted(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Inclusive comparison: a competition counts as started at exactly its start time.
            return competition.GetStartTime() <= DateTime.Now;
        }

        /// <summary>
        /// Determines whether the end time of the specified competition has passed.
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <returns>true if the competition has ended; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool HasEnded(this CompetitionSummary competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Inclusive comparison: at exactly the end time the competition has ended, matching
            // the strict "Now < end" checks used elsewhere.
            return competition.GetEndTime() <= DateTime.Now;
        }

        /// <summary>
        /// Gets the best available action associated with a competition.
        /// </summary>
        /// <param name="competition">The competition to retrieve the best action from.</param>
        /// <returns>The best available action associated with a competition.</returns>
        public static CompetitionAction GetCompetitionAction(this CompetitionDetail competition)
        {
            // Order sets priority when several flags are set: join beats resume, resume beats
            // review, review beats leaderboard.
            if (competition.CompetitionActions.HasFlag(CompetitionAction.JoinCompetition))
            {
                return CompetitionAction.JoinCompetition;
            }
            if (competition.CompetitionActions.HasFlag(CompetitionAction.ResumeRound))
            {
                return CompetitionAction.ResumeRound;
            }
            if (competition.CompetitionActions.HasFlag(CompetitionAction.Review))
            {
                return CompetitionAction.Review;
            }
            if (competition.CompetitionActions.HasFlag((CompetitionAction.Leaderboard)))
            {
                return CompetitionAction.Leaderboard;
            }

            // Reached when no listed flag is set, including when CompetitionActions is empty.
            return CompetitionAction.ViewCompetition;
        }

        /// <summary>
        /// Gets the join competition items.
        /// </summary>
        /// <param name="competition">The competition.</param>
        /// <returns>The items shown when joining the competition.</returns>
        public static List<BaseJoinCompItem> GetJoinCompItems(this CompetitionDetail competition, SocialProfile socialProfile, UserProfile userProfile, AccessGolfer accessGolfer, Action showEditProfile, Action confirmJoinCompetition, bool linkedHandicapEnabled)
        {
	        var joinComps = new List<BaseJoinCompItem>();

	        // Null when there is no profile or no gender, which leaves a blank in the message
	        // below.
	        var genderText = userProfile?.Gender?.ToString();

	        var genderMessage = $"Your gender is set to {genderText}. If this is incorrect, please update this in your profile settings.";

	        var isGenderLockedIn = false;

	        // An active linked golfer overrides the profile gender, and only then is the value
	        // treated as fixed by the handicap provider.
	        if (linkedHandicapEnabled && accessGolfer != null && accessGolfer.AccessStatus == AccessStatus.Active)
	        {
		        isGenderLockedIn = true;

		        genderText = accessGolfer.Gender.ToString();

		        genderMessage = $"Your gender is set to {genderText}. If this is incorrect, please update this with your Handicap Index® provider.";
	        }

            var genderItem = new JoinCompGenderItem
            {
                TitleText = "Gender",
                SubTitleText = genderMessage,
                Gender = genderText,
                Enabled = true
            };

	        joinComps.Add(genderItem);

            var btnActionItem = new JoinCompBtnActionItem
            {
                Action1Text = "Edit",
                Action2Text = "Confirm & Join",
                ActionBtn1 = showEditProfile,
                ActionBtn2 = confirmJoinCompetition,
                HideAction1 = isGenderLockedIn
            };
            
            joinComps.Add(btnActionItem);

            return joinComps;
        }

        /// <summary>
        /// Determines whether the specified competition detail is accepting entries.
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <returns>true if the competition is accepting entries; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsAcceptingEntries(this CompetitionDetail competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            var cutOffTime = GetEntryCutoffTime(competition);
            // Strict comparison: entries close at the cutoff instant itself.
            var beforeCutoff = DateTime.Now < cutOffTime;
            var hasNotEnded = !HasEnded(competition);
            var isOpen = competition.IsOpen();
            // A missing default division counts as not full, so capacity only blocks entry when a
            // division exists and reports being at capacity.
            bool atCapacity = competition.GetDefaultDivision()?.IsAtCapacity() ?? false;

            // Only the first division's capacity is checked, even when the competition has
            // several.
            return (beforeCutoff && hasNotEnded && isOpen) && !atCapacity;
        }

        /// <summary>
        /// Determines whether the specified competition detail is accepting submissions.
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <returns>true if the competition is accepting submissions; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsAcceptingSubmissions(this CompetitionDetail competition)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            var cutOffTime = GetSubmissionCutoffTime(competition);
            // Strict comparison: submissions close at the cutoff instant, while InProgress still
            // holds at that instant.
            var beforeCutoff = DateTime.Now < cutOffTime;

            return competition.IsOpen() && beforeCutoff;
        }
        /// <summary>
        /// Determines whether the specified competition summary is created by the specified customer.
        /// </summary>
        /// <param name="competition">The competition to evaluate.</param>
        /// <param name="customerId">The customer to validate against.</param>
        /// <returns>true if the specified competition summary was created by customer; otherwise false.</returns>
        public static bool IsCreatedBy(this CompetitionSummary competition, string customerId)
        {
            // Compares the Guid's string form case-insensitively; a null competition or null
            // customerId gives false.
            return competition?.CreatedByCustomerId.ToString().Equals(customerId, StringComparison.OrdinalIgnoreCase) ?? false;
        }

        /// <summary>
        /// Determines whether the specified competition can be canceled by the specified customer.
        /// <para>A competition can be canceled if the specified customer created it, the competition is open, and has not already ended.</para>
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <param name="customerId">The customer to evaluate against.</param>
        /// <returns>true if the competition can be canceled, false if not.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsCancelableBy(this CompetitionSummary competition, string customerId)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            if (competition.IsCreatedBy(customerId))
            {
                var isOpen = competition.IsOpen();
                // Same rule as IsEditableBy; the two are kept separate so either can change on its
                // own.
                var hasNotEnded = DateTime.Now < competition.GetEndTime();

                return isOpen && hasNotEnded;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified competition can be closed by the specified customer.
        /// <para>A competition can be closed if the specified customer created it and the competition is open.</para>
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <param name="customerId">The customer to evaluate against.</param>
        /// <returns>true if the competition can be closed, false if not.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsCloseableBy(this CompetitionSummary competition, string customerId)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Unlike cancel and edit, closing is allowed after the end time as long as the status
            // is still Open.
            return competition.IsCreatedBy(customerId) && competition.IsOpen();
        }

        /// <summary>
        /// Determines whether the specified competition can be edited by the specified customer.
        /// <para>A competition can be edited if the specified customer created it, the competition is open, and has not already ended.</para>
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <param name="customerId">The customer to evaluate against.</param>
        /// <returns>true if the competition can be edited by the customer; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsEditableBy(this CompetitionSummary competition, string customerId)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            if (competition.IsCreatedBy(customerId))
            {
                var isOpen = competition.IsOpen();
                var hasNotEnded = DateTime.Now < competition.GetEndTime();

                return isOpen && hasNotEnded;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified entrant can be removed by the competition creator.
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <param name="customerId">The customer id of the customer who is evaluating entry removal.</param>
        /// <returns>true if the specified entrant can be removed by the specified customer; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsEntryRevokableBy(this CompetitionSummary competition, string customerId)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Status is not checked, so the creator can revoke entries in any status until the end
            // time.
            return competition.IsCreatedBy(customerId) && DateTime.Now < competition.GetEndTime();
        }

        /// <summary>
        /// Determines whether the specified competition can be shared by the specified customer.
        /// </summary>
        /// <param name="competition">The competition detail to examine.</param>
        /// <param name="customerId">The customer to evaluate against.</param>
        /// <returns>true if the competition can be shared by the specified customer; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">competition</exception>
        public static bool IsShareableBy(this CompetitionDetail competition, string customerId)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Sharing depends on accepting entries, so a full, past-cutoff, ended or non-open
            // competition cannot be shared.
            var isOpen = competition.IsAcceptingEntries();
            var cvis = competition.CompetitionVisibility;

            if (cvis == CompetitionVisibility.Public)
            {
                // return "true" if the competition is accepting entries
                return isOpen;
            }

            // For restricted and private competitions, non-creators may share only when
            // AllowNonAdminInvites is set.
            if (cvis == CompetitionVisibility.Restricted || cvis == CompetitionVisibility.Private)
            {
                // return "true" only if the competition is accepting entries and the criteria is met
                return isOpen && (IsCreatedBy(competition, customerId) || competition.AllowNonAdminInvites);
            }

            // Any other visibility value can never be shared.
            return false;
        }

        /// <summary>
        /// Gets the owner's profile associated with a competition.
        /// </summary>
        /// <param name="competition">The competition to get the owner's profile from.</param>
        /// <returns>The owner's profile associated with the specified competition.</returns>
        public static CustomerBase GetOwnerProfile(this CompetitionSummary competition)
        {
            // With a null competition, Guid.Empty is matched, which yields null unless a profile
            // carries an empty id.
            var mainCustomerId = competition?.CreatedByCustomerId ?? Guid.Empty;
            return competition?.CustomerProfiles?.Where(x => x.CustomerId.Equals(mainCustomerId))?.FirstOrDefault();
        }

        /// <summary>
        /// Gets the notes associated with a competition.
        /// </summary>
        /// <param name="competition">The competition with notes to retrieve.</param>
        /// <param name="noteType">The type of note to retrieve.</param>
        /// <returns>Notes value.</returns>
        public static string GetNotesValue(this CompetitionSummary competition, CompetitionNoteType noteType)
        {
            if (competition == null) throw new ArgumentNullException(nameof(competition));

            // Returns null both when the notes are missing and when the type has no entry.
            return competition.CompetitionNotes != null && competition.CompetitionNotes.TryGetValue(noteType, out var val) ? val : null;
        }

        /// <summary>
        /// Determines which course will be treated as the competition course.
        /// </summary>
        /// <param name="competition">The competition detail to extract course details from.</param>
        /// <returns>The course details associated with the competition.</returns>
        public static CompetitionCourse GetDefaultCourse(this CompetitionSummary competition)
        {
            // The first course is treated as the competition course; order comes from the server
            // list.
            return competition?.Courses?.FirstOrDefault();
        }

        /// <summary>
        /// Determines which round will be treated as the competition default round.
        /// </summary>
        /// <param name="competition">The competition detail to extract round details from.</param>
        /// <returns>The round details associated with the competition.</returns>
        public static CompetitionRound GetDefaultRound(this CompetitionDetail competition)
        {
            return competition?.Rounds?.FirstOrDefault();
        }

        /// <summary>
        /// Determines which division will be treated as the competition default division.
        /// </summary>
        /// <param name="competition">The competition detail to extract division details from.</param>
        /// <returns>The division details associated with the competition.</returns>
        public static CompetitionDivisionSummary GetDefaultDivision(this CompetitionDetail competition)
        {
            return competition?.Divisions?.FirstOrDefault();
        }

        /// <summary>
        /// Determines whether this instance is a virtual competition.
        /// </summary>
        /// <param name="competition">The competition to examine.</param>
        /// <returns>true if the competition was virtual; otherwise false.</returns>
        public static bool IsVirtual(this CompetitionDetail competition)
        {
            return competition.CompetitionType == CompetitionType.Virtual;
        }

        /// <summary>
        /// Gets the specified customer's competition entry data.
        /// </summary>
        /// <param name="competition">The competition to check for existing customer entries.</param>
        /// <param name="divisionId">The division to check for a customer entry.</param>
        /// <param name="customerId">The customer id of the customer's entry to retrieve.</param>
        /// <returns>The current user's division entry; otherwise null.</returns>
        public static CompetitionDivisionEntry CurrentUserEntry(this CompetitionDetail competition, int? divisionId, string customerId)
        {
            // A null divisionId matches only entries whose DivisionId is also null.
            return competition.UserEntries?.FirstOrDefault(x => x.DivisionId == divisionId && x.GetCustomerId().Equals(customerId, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Gets the copy associated with the specified competition.
        /// </summary>
        /// <param name="competition">The competition to retrieve CTA copy for.</param>
        /// <returns>A string representing the competition's call-to-action copy.</returns>
        public static string GetCompetitionActionCopy(this CompetitionDetail competition)
	    {
		    switch (competition.GetCompetitionAction())
		    {
			    // join competition
			    case CompetitionAction.JoinCompetition:
				    {
					    // The join action is labelled as starting a round, not as joining.
					    return TextResource.StartRound;
				    }
			    // resume round
			    case CompetitionAction.ResumeRound:
				    {
					    return TextResource.ResumeRound;
				    }
			    // review
			    case CompetitionAction.Review:
				    {
					    return TextResource.ReviewAndCloseAction;
				    }
			    // leaderboard
			    case CompetitionAction.Leaderboard:
				    {
					    return TextResource.Leaderboard;
				    }
			    // view competition
			    case CompetitionAction.ViewCompetition:
				    {
					    return TextResource.ViewDetailAction;
				    }
                default:
                {
                    return TextResource.ViewDetailAction;
				    }
            }
	    }
    }
}
