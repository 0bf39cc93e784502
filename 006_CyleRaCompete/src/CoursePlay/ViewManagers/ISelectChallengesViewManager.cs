/*
 * Challenge selection step of round setup. It refreshes the challenge groups, one variant item at
 * an IndexPath, or the selected items, and opens the create challenge detail.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface ISelectChallengesViewManager : IRoundSetupFlowViewManager, IBaseViewManager, IProgressViewManager
    {
        void RefreshChallengeGroups();

        void RefreshSideGameItem(SideGameTemplateVariantItem sideGameItem, IndexPath indexPath);

        void RefreshSelectedChallengeItems();

        void ShowCreateChallengeDetail();
    }
}
