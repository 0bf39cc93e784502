/*
 * View manager for managing a round's golfers by group. It redraws from group rows, optionally
 * forcing the update. It opens an add-golfer picker, a golfer's management view, a group change,
 * and the share and side-game views, and it can hide headers.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels
{
    public interface IManageRoundGolfersViewManager : IBaseViewManager, IProgressViewManager
    {
        void UpdateUi(IList<ViewItem> groupViewItemList, bool forceUpdate = false);
        /// <summary>
        /// Receives recent players and blocked players separately, the target group, a title, the
        /// most golfers that may be picked, and optional disclaimer text.
        /// </summary>
        void ShowAddGolferView(IList<RecentSocialInteractionProfileEntryBase> playerList, IList<RecentSocialInteractionProfileEntryBase> blockedPlayers, long groupId, string title, int selectionLimit, string disclaimerText = null);
        void OpenRoundManageGolfers(RoundGolferItem golferItem);
        void ShowShareRoundView();
        void ShowSideGameView();
        void OpenChangeGroup(long cunrrentGroupId, IList<GolfOutingRoundTeeGroup> groups, RecentSocialInteractionProfileEntryBase golferProfile, RoundGolferItem golferItem);

        bool HideHeaders { get; set; }
    }
}
