/*
 * Callbacks for the course play landing screen. They rebuild its list from ViewItem entries, show
 * or hide the profile badge and a toast, and handle a user who is not signed in. They also
 * navigate to course selection, round or competition setup, wagers, an active round, a scorecard,
 * permission settings, a URL or a linked handicap prompt.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ICoursePlayLandingViewManager : IBaseViewManager, IProgressViewManager
    {
        void ShowCourseSelectView();

        void ShowRoundScorecard(IScoresGamesProvider scorecardProvider);

        void ContinueToSetupRoundView();

        void ShowProfileBadge();

        void HideProfileBadge();

        void ContinueToActiveRoundView(RoundStartingView startingView);

        void OnNotAuthenticated();

        void UpdateUi(List<ViewItem> items);

        void ContinueToSetupCompetitionView();

        void ContinueToWagerView();

        void ShowPermissionAppSettings();

        void OpenUrl(string url);

        void ShowLinkHandicapPrompt();

        void ShowToast();

        void CloseToast();
    }
}
