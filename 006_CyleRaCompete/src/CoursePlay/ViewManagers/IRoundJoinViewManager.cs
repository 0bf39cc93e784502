/*
 * Round join screen that identifies the invite by InviteeID, OutingID and OutingRoundID. It opens
 * tee selection, handicap editing or linked handicap info, continues to the active round or the
 * scorecard, and refreshes its UI.
 */
using CyleRa.Compete.Base.ViewManagers;
using System;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundJoinViewManager : IBaseViewManager, IProgressViewManager
    {
        Guid InviteeID { get; }

        int OutingID { get; }

        int OutingRoundID { get; }

        void ShowTeesSelectView();

        void ShowHandicapEditView();

        void ShowLinkedHandicapInfoSheet();

        void ContinueToActiveRoundView(CyleRa.Compete.Services.AppSettings.Model.RoundStartingView startingView);

        void ContinueToShowScorecard();

        void UpdateUi();
        
        void OnNotAuthenticated();
    }
}
