/*
 * Base scorecard view contract that exposes the scorecard provider. It refreshes the UI or
 * scorecard, with optional forcing, and animates transitions. It opens golfer detail editing with
 * the scorecard and side games, notification settings or round modification, and asks
 * asynchronously whether notification permission is granted.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScorecardViewManager : IBaseViewManager, IProgressViewManager
    {
        IRoundScorecardProvider ScorecardProvider { get; }

        void UpdateUi(bool forceUpdate = false);

        void OnScorecardUpdated(bool force = false);

        void AnimateScorecardTransition();

        void ShowEditGolferDetails(bool isGuest, bool editable, PlayerScorecard scorecard, IList<CasualPlaySideGameDetail> sideGames);

        void ShowNotificationSettings();

        Task<bool> HasNotificationPermissionAsync();

        void ShowModifyRound();
    }
}
