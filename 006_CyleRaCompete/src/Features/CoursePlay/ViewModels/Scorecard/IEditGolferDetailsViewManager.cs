/*
 * View manager for editing one golfer's details in a round. UpdateUI gets everything in one call:
 * whether to refresh the containing view, whether to show the back and edit-guest buttons, the
 * rows and the title. It also updates the name, initials and image, opens a group change or a
 * public profile, refreshes the parent view, shows a spinner and closes.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public interface IEditGolferDetailsViewManager : IBaseViewManager, IProgressViewManager
    {

        void UpdateUI(bool refreshContainingView, bool showBackBtn, List<ViewItem> viewItems, string title, bool showEditGuestBtn);
        void UpdateUserImageAndName(string name, string initials, string profileImageUri);
        void OpenChangeGroup(long currentGroupId, IList<GolfOutingRoundTeeGroup> groups, RecentSocialInteractionProfileEntryBase golferProfile, RoundGolferItem golferItem);
        void Close();
        void RefreshParentView();
        void IsBusy(bool showSpinner);
        void ShowPublicProfile(int profileID);
    }
}
