/*
 * Renders the round's golfers and actions from ManageRoundGolfersViewModel and turns its requests
 * into screen changes. The screen builds the view model with itself as view manager when its view
 * is made, and disposes it when the view goes. In between, the view model pushes busy state and
 * ViewItem lists, and each row's tap calls that item's TriggerOnClick, so the view model decides
 * what follows. When it calls back one of the Show or Open methods, those open the picker, golfer,
 * change-group, share or side-game screens. Their callbacks route results back into the same view
 * model.
 */
using System.Collections.Generic;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Features.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// The round's golfers by group (006's ManageRoundGolfersViewModel): a group's add row opens
    /// the friends-and-guests picker, a golfer's row the sheet to change their group, remove them
    /// or adjust their tees; then another group, sharing the round and its side games.
    /// </summary>
    public class ManageRoundGolfersScreen : RoundScreen, IManageRoundGolfersViewManager
    {
        public const string Name = "manage_round_golfers";

        private ManageRoundGolfersViewModel viewModel;

        protected override int LayoutId => Resource.Layout.screen_manage_round_golfers;

        public bool HideHeaders { get; set; }

        protected override void OnViewMade()
        {
            viewModel = new ManageRoundGolfersViewModel(this);
            // The returned task is discarded, so OnViewMade returns without waiting for loading,
            // and any exception from it is not observed here.
            _ = viewModel.Initialize();
        }

        protected override void OnViewGone()
        {
            // Clearing the field means a callback that runs after the view is gone cannot read
            // viewModel, which is why the picker and change-group methods copy it into a local
            // first.
            viewModel?.Dispose();
            viewModel = null;
        }

        /// <summary>
        /// Goes through OnUi, like UpdateUi, so the view model can report busy state from whatever
        /// thread its work ends on.
        /// </summary>
        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.round_manage_busy, isBusy));

        public void UpdateUi(IList<ViewItem> groupViewItemList, bool forceUpdate = false) => OnUi(() =>
        {
            // Rows follow the order of groupViewItemList, and a ViewItem of a type not matched
            // below gets no row at all.
            var list = List(Resource.Id.round_manage_items);
            foreach (var item in groupViewItemList)
            {
                switch (item)
                {
                    case SetupManageGolfersItem group:
                        // Title and description are each optional per group, so a group can show
                        // nothing but its golfer rows.
                        if (!group.HiddenTitle)
                        {
                            Row(list, Resource.Id.round_manage_group, group.Title);
                        }

                        if (!group.HiddenDescription)
                        {
                            Row(list, Resource.Id.round_manage_group_description, group.Description);
                        }

                        foreach (var golfer in group.GolferItems)
                        {
                            // A group's GolferItems mix golfers and the add row; any other item
                            // type in it is skipped.
                            if (golfer is RoundGolferItem round)
                            {
                                // The golfer's name and tee marker share one row, separated by two
                                // spaces, and the lambda captures this iteration's item so each
                                // row triggers its own golfer.
                                Row(list, Resource.Id.round_manage_golfer, round.NameText + "  " + round.TeeMarkerText, () => round.TriggerOnClick());
                            }
                            else if (golfer is SetupAddGolferItem add)
                            {
                                Row(list, Resource.Id.round_manage_add_golfer, add.TitleText, () => add.TriggerOnClick());
                            }
                        }

                        break;
                    case AddGolfersGroupItem addGroup:
                        // The add-group row joins title and description with a single space.
                        Row(list, Resource.Id.round_manage_add_group, addGroup.Title + " " + addGroup.Description, () => addGroup.TriggerOnClick());
                        break;
                    case ShareRoundItem share:
                        Row(list, Resource.Id.round_manage_share, share.Title, () => share.TriggerOnClick());
                        break;
                    case SideGameItem sideGames:
                        Row(list, Resource.Id.round_manage_side_games, sideGames.Title, () => sideGames.TriggerOnClick());
                        break;
                }
            }
        });

        /// <summary>
        /// The picker, with the group's golfers selected and the other groups' blocked; the
        /// selection it confirms becomes the group's golfers, through the view model that knows
        /// the groups as they were shown.
        /// </summary>
        public void ShowAddGolferView(IList<RecentSocialInteractionProfileEntryBase> playerList, IList<RecentSocialInteractionProfileEntryBase> blockedPlayers, long groupId, string title, int selectionLimit, string disclaimerText = null)
        {
            // Copied to a local so the confirm callback still reaches this view model after
            // OnViewGone has set the field to null.
            var golfers = viewModel;
            // groupId is captured with it, so the confirmed selection goes to the group the picker
            // was opened for.
            Open(FriendListScreen.GroupName, new FriendListScreen.GroupRequest(playerList, blockedPlayers, title, selectionLimit, disclaimerText, selection => golfers.SetGolfers(groupId, selection)));
        }

        public void OpenRoundManageGolfers(RoundGolferItem golferItem) => Open(RoundUpdateGolferScreen.Name, golferItem);

        public void ShowShareRoundView() => Open(Results.ShareRoundScreen.Name, null);

        /// <summary>
        /// The round's side games for the round's course, the round started.
        /// </summary>
        public void ShowSideGameView() => Open("select_side_games", (Locator.Get<IRoundGameManager>().RoundGame?.GolfCourse?.CourseId ?? 0, true));

        public void OpenChangeGroup(long cunrrentGroupId, IList<GolfOutingRoundTeeGroup> groups, RecentSocialInteractionProfileEntryBase golferProfile, RoundGolferItem golferItem)
        {
            // Captured for the same reason as in ShowAddGolferView: the change-group screen may
            // finish after this view is gone.
            var golfers = viewModel;
            // The completion callback only triggers the reload, discarding its task, so the
            // change-group screen does not wait for the list to refresh.
            Open(ChangeGroupScreen.Name, new ChangeGroupScreen.Request(groups, golferItem, () => _ = golfers.ReloadAfterGroupChange()));
        }
    }
}
