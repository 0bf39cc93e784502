/*
 * Quick round join sheet keyed by InviteeID, OutingID and OutingRoundID. It loads and reloads
 * items, updates the handicap, and presents a challenge dialog with an action for its dismissal.
 * It then continues to the active round, the scorecard or the play tab.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.AppSettings.Model;
using System;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public interface IQuickRoundJoinViewManager : IBaseViewManager, IProgressViewManager
    {
        Guid InviteeID { get; }

        int OutingID { get; }

        int OutingRoundID { get; }

        void LoadItems();

        void ReloadUI();

        void ContinueToActiveRoundView(RoundStartingView startingView);

        void ContinueToShowScorecard();

        void PresentDialog(SideGameChallenge challenge, Action onDismissAction);

        void CloseView();

        void UpdateHandicap();

        void NavigateToPlayTab();
    }
}
