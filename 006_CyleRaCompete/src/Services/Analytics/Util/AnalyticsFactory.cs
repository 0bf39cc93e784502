/*
 * Static helpers that turn app actions into LogEvent instances and report them through
 * Analytics.ReportEvent. Each helper creates a new LogEvent.Builder, sets a name from
 * Compete.EventName, may add the competition title under Firebase.ParameterName.Value, and then
 * builds. The created and joined helpers choose the name by visibility. Cancel and complete accept
 * a null competition by leaving out the title. Helpers with a repeat count report one identical
 * event per count. No state is kept between calls.
 */
using CyleRa.Compete.Services.Analytics.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.Analytics.Util
{
    public static class AnalyticsFactory
    {
        /// <summary>
        /// Public, Private and InviteOnly each map to their own event name. Any other visibility
        /// leaves the name null, and Build then throws ArgumentNullException. A null competition
        /// throws before anything is reported.
        /// </summary>
        public static void ReportCompetitionCreated( CompetitionDetail competition)
        {
            // Each call gets a new builder, so parameters from one report never carry into the
            // next. The name stays null until one of the cases below sets it.
            var builder = new LogEvent.Builder();
            switch (competition.CompetitionVisibility)
            {
                case CompetitionVisibility.Public:
                    builder.SetName(Compete.EventName.CompetitionCreatedPublic);
                    break;
                case CompetitionVisibility.Private:
                    builder.SetName(Compete.EventName.CompetitionCreatedPrivate);
                    break;
                case CompetitionVisibility.InviteOnly:
                    builder.SetName(Compete.EventName.CompetitionCreatedInviteOnly);
                    break;
            }
            // The title is added with no null check, so a named event always carries exactly this
            // one parameter, even when the title is null.
            builder.AddParameter(Firebase.ParameterName.Value, competition.Title);
            Analytics.ReportEvent(builder.Build());
        }

        /// <summary>
        /// Follows the same pattern as ReportCompetitionCreated with the joined names. Public,
        /// Private and InviteOnly each select one name. Any other visibility leaves the name null,
        /// so Build throws ArgumentNullException. A null competition throws at the switch before
        /// anything is reported.
        /// </summary>
        public static void ReportCompetitionJoined( CompetitionDetail competition)
        {
            var builder = new LogEvent.Builder();
            switch (competition.CompetitionVisibility)
            {
                case CompetitionVisibility.Public:
                    builder.SetName(Compete.EventName.CompetitionJoinedPublic);
                    break;
                case CompetitionVisibility.Private:
                    builder.SetName(Compete.EventName.CompetitionJoinedPrivate);
                    break;
                case CompetitionVisibility.InviteOnly:
                    builder.SetName(Compete.EventName.CompetitionJoinedInviteOnly);
                    break;
            }
            builder.AddParameter(Firebase.ParameterName.Value, competition.Title);
            Analytics.ReportEvent(builder.Build());
        }

        /// <summary>
        /// The name is fixed here, unlike in the created and joined helpers, and a null competition
        /// is allowed: the event is then reported with an empty parameter array.
        /// </summary>
        public static void ReportCompetitionCancelled( CompetitionDetail competition)
        {
            var builder = new LogEvent.Builder()
                .SetName(Compete.EventName.CompetitionCanceled);
            if (competition != null)
            {
                builder.AddParameter(Firebase.ParameterName.Value, competition.Title);
            }
            Analytics.ReportEvent(builder.Build());
        }

        /// <summary>
        /// Same shape as ReportCompetitionCancelled. A null competition reports the completed event
        /// with no parameters instead of throwing.
        /// </summary>
        public static void ReportCompetitionCompleted( CompetitionDetail competition)
        {
            var builder = new LogEvent.Builder()
                .SetName(Compete.EventName.CompetitionCompleted);
            if (competition != null)
            {
                builder.AddParameter(Firebase.ParameterName.Value, competition.Title);
            }
            Analytics.ReportEvent(builder.Build());
        }

        /// <summary>
        /// From here on, each parameterless helper reports one event with a fixed name and an empty
        /// parameter array, because Build converts the builder's empty list.
        /// </summary>
        public static void ReportCompetitionEntryWithdrawn()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.WithdrawfromCompetition)
                .Build());
        }

        public static void ReportCompetitionParticipantDisqualified()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CompetitionParticipantDisqualified)
                .Build());
        }

        public static void ReportCompetitionShare()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CompetitionShare)
                .Build());
        }

        public static void ReportCompetitionEntryRemoved()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.RemovedFromCompetition)
                .Build());
        }

        /// <summary>
        /// Sent, accepted and declined friend requests are three separate names, and no user
        /// details are attached.
        /// </summary>
        public static void ReportFriendRequestSent()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.FriendRequestSent)
                .Build());
        }

        public static void ReportFriendRequestAccepted()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.FriendRequestAccepted)
                .Build());
        }

        public static void ReportFriendRequestDeclined()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.FriendRequestDeclined)
                .Build());
        }

        /// <summary>
        /// Casual round helpers use the same single-event pattern and pass no round or golfer
        /// details.
        /// </summary>
        public static void ReportCasualStartRound()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CasualStartRound)
                .Build());
        }

        public static void ReportCasualAddGolfers()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CasualAddGolfers)
                .Build());
        }

        public static void ReportCasualRemoveGolfer()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CasualRemoveGolfer)
                .Build());
        }

        /// <summary>
        /// Only enabling quick scoring is reported. No helper here reports it being turned off.
        /// </summary>
        public static void ReportCasualQuickScoringModeEnabled()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CasualQuickScoringModeEnabled)
                .Build());
        }


        /// <summary>
        /// Exiting without saving and submitting a score are separate names, so each outcome is
        /// counted on its own.
        /// </summary>
        public static void ReportCasualExitRoundWithoutSaving()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CasualExitRoundWithoutSaving)
                .Build());
        }

        public static void ReportCasualSubmitScore()
        {
            Analytics.ReportEvent(new LogEvent.Builder()
                .SetName(Compete.EventName.CasualSubmitScore)
                .Build());
        }

        /// <summary>
        /// Competition invite helpers write the same builder chain on one line.
        /// </summary>
        public static void ReportCompetitionInviteSent()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.CompetitionInviteSent).Build());
        }

        public static void ReportCompetitionInviteDeclined()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.CompetitionInviteDeclined).Build());
        }

        public static void ReportCompetitionInviteAccepted()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.CompetitionInviteAccepted).Build());
        }

        /// <summary>
        /// The test repeat-- &gt; 0 compares before it decrements. With repeat = 3, the passes see
        /// 3, 2 and 1 and then stop at 0, giving three events. Zero or a negative count reports
        /// nothing. Each pass builds a new LogEvent, so each event gets its own timestamp.
        /// </summary>
        public static void ReportGroupScoringInviteSent(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.GroupScoringInviteSent).Build());
            }
        }

        /// <summary>
        /// Accepting or declining a group scoring invite takes no count and reports exactly one
        /// event.
        /// </summary>
        public static void ReportGroupScoringInviteAccepted()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.GroupScoringInviteAccepted).Build());
        }

        public static void ReportGroupScoringInviteDeclined()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.GroupScoringInviteDeclined).Build());
        }

        /// <summary>
        /// Same count loop as ReportGroupScoringInviteSent. Unlike group scoring, the games and
        /// challenge helpers take a count for sent, accepted and declined alike.
        /// </summary>
        public static void ReportGamesInviteSent(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.GamesInviteSent).Build());
            }
        }

        /// <summary>
        /// The count works as for sending: repeat = 2 reports two accepted events.
        /// </summary>
        public static void ReportGamesInviteAccepted(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.GamesInviteAccepted).Build());
            }
        }

        public static void ReportGamesInviteDeclined(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.GamesInviteDeclined).Build());
            }
        }

        /// <summary>
        /// Challenge invite helpers repeat the same loop. The default of 1 reports a single event.
        /// </summary>
        public static void ReportChallengeInviteSent(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.ChallengeInviteSent).Build());
            }
        }

        public static void ReportChallengeInviteAccepted(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.ChallengeInviteAccepted).Build());
            }
        }

        public static void ReportChallengeInviteDeclined(int repeat = 1)
        {
            while (repeat-- > 0)
            {
                Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.ChallengeInviteDeclined).Build());
            }
        }

        /// <summary>
        /// Linked handicap helpers report single fixed-name events with no parameters. Link and
        /// score-post success and failure are separate names rather than a parameter.
        /// </summary>
        public static void ReportLinkedHandicapCTAClick()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapCTAClick).Build());
        }

        public static void ReportLinkedHandicapPurchaseClick()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapPurchaseClick).Build());
        }

        public static void ReportLinkedHandicapLinkAttempt()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapLinkAttempt).Build());
        }

        public static void ReportLinkedHandicapLinkFail()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapLinkFail).Build());
        }

        public static void ReportLinkedHandicapLinkStart()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapLinkStart).Build());
        }

        public static void ReportLinkedHandicapLinkSuccess()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapLinkSuccess).Build());
        }

        /// <summary>
        /// Toggling on and toggling off are separate names rather than one event with a state
        /// parameter.
        /// </summary>
        public static void ReportLinkedHandicapToggleOn()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapToggleOn).Build());
        }

        public static void ReportLinkedHandicapToggleOff()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapToggleOff).Build());
        }

        /// <summary>
        /// Reported like the other single events. Apart from the name, the only data set is the
        /// timestamp from Event's constructor.
        /// </summary>
        public static void ReportLinkedHandicapHomepageOpen()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapHomepageOpen).Build());
        }

        public static void ReportLinkedHandicapPostScoreSuccess()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapPostScoreSuccess).Build());
        }

        public static void ReportLinkedHandicapPostScoreFail()
        {
            Analytics.ReportEvent(new LogEvent.Builder().SetName(Compete.EventName.LinkedHandicapPostScoreFail).Build());
        }

    }
}
