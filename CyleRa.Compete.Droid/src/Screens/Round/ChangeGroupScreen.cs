using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// Moves a golfer to another group (no view model of its own): it offers the round's groups it
    /// is given, the golfer's own marked, and a second group while the round has one; a tapped group
    /// goes through 006's RoundUpdateGolferViewModel (confirm, or pick whom to swap with in a full
    /// group), which moves the golfer and closes this screen; the opener is told the groups changed.
    /// </summary>
    public class ChangeGroupScreen : RoundScreen, IChangeGroupViewManager, IRoundUpdateGolferViewManager
    {
        public const string Name = "change_group";

        /// <summary>
        /// A round has at most two groups here (RoundUpdateGolferViewModel creates the second).
        /// </summary>
        private const int GroupsOffered = 2;

        private readonly Request request;
        private RoundUpdateGolferViewModel viewModel;

        public ChangeGroupScreen(Request request)
        {
            this.request = request ?? throw new ArgumentNullException(nameof(request));
        }

        protected override int LayoutId => Resource.Layout.screen_change_group;

        public RoundGolferItem GolferItem => request.Golfer;

        protected override void OnViewMade()
        {
            viewModel = new RoundUpdateGolferViewModel(this, Locator.Get<IRoundGameManager>(), Locator.Get<IRoundScoringService>());
            UpdateUi();
        }

        protected override void OnViewGone()
        {
            Release(viewModel);
            viewModel = null;
        }

        public void IsBusy(bool isBusy) => ShowBusy(Resource.Id.round_change_group_busy, isBusy);

        public void UpdateUi() => OnUi(() =>
        {
            SetText(Resource.Id.round_change_group_golfer, GolferItem?.NameText);
            var existing = request.Groups ?? new List<GolfOutingRoundTeeGroup>();
            var groups = Enumerable.Range(0, Math.Max(GroupsOffered, existing.Count)).Select(i => viewModel.GetGroupWithIndex(existing, i)).ToList();
            var list = List(Resource.Id.round_change_group_groups);
            foreach (var group in groups)
            {
                var data = viewModel.GetChangeGroupGroupData(group, GolferItem, groups);
                Row(list, Resource.Id.round_change_group_group, (data.CurrentGroup ? "\u2713 " : string.Empty) + data.GroupName + "  " + data.NumberOfPlayersText,
                    () => viewModel?.ChangeGroupGroupClicked(group, GolferItem, groups));
            }
        });

        /// <summary>
        /// The golfer moved: the opener hears of it, then this screen closes.
        /// </summary>
        public void CloseView() => OnUi(() =>
        {
            request.Changed?.Invoke();
            ParentFragmentManager?.PopBackStackImmediate();
        });

        /// <summary>
        /// The round's groups, the golfer to move, and what to do once they moved.
        /// </summary>
        public record Request(IList<GolfOutingRoundTeeGroup> Groups, RoundGolferItem Golfer, Action Changed);
    }
}
