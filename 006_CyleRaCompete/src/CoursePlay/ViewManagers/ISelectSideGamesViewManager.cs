/*
 * Side game selection step of round setup. It refreshes all items, one template item at an
 * IndexPath, or the selection. It opens new or update detail, or returns to the round.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ISelectSideGamesViewManager : IRoundSetupFlowViewManager, IBaseViewManager, IProgressViewManager
    {
        void RefreshSideGameItems();

        void RefreshSideGameItem(SideGameTemplateItem sideGameItem, IndexPath indexPath);

        void RefreshSelectedSideGameItems();

        void ShowSideGameDetail();

        void ShowUpdateSideGameDetail();

        void ReturnToRound();
    }
}
