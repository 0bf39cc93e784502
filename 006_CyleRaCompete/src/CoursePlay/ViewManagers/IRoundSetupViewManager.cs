/*
 * Round setup screen on top of the setup flow. It opens pickers for course, round type, starting
 * hole, tees and scoring, and opens player add and profile views, handicap editing and linked
 * handicap info. It also refreshes the UI and handles a user who is not signed in.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.Participant;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{

    public interface IRoundSetupViewManager : IRoundSetupFlowViewManager
    {
        void ShowCourseSelectView();

        void ShowRoundTypeSelectView();

        void ShowStartingHoleSelectView();

        void ShowTeesSelectView();

        void ShowScoringSelectView();

        /// <summary>
        /// Takes already chosen and blocked players, a group id, a title, a selection limit, and
        /// optional disclaimer text that defaults to null.
        /// </summary>
        void ShowAddGolfPlayerView(IList<RecentSocialInteractionProfileEntryBase> preselectedPlayers, IList<RecentSocialInteractionProfileEntryBase> blockedPlayers, long groupId, string title, int selectionLimit, string disclaimerText = null);

        void ShowGolfPlayerProfile(RecentSocialInteractionProfileEntryBase golferProfile);

        void ShowHandicapEditView();

        void UpdateUi();

        void OnNotAuthenticated();

        void ShowLinkedHandicapInfoSheet();

    }
}
