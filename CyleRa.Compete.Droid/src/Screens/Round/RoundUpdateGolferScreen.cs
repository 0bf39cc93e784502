/*
 * Changes one golfer's tees for the round. The screen keeps the RoundGolferItem it was built with
 * as GolferItem. When the view is made, it creates a RoundUpdateGolferViewModel from the round
 * game manager and the scoring service. Rather than being initialized once, that view model is
 * activated on every resume and deactivated on every pause. The save button forwards to its
 * primary action, and UpdateUi redraws the name, tee rows and save button from its current state.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// A golfer's tees for the round (006's RoundUpdateGolferViewModel): the course's tees for
    /// their gender, the chosen one checked; saving a new choice updates their round and returns.
    /// Opened with the golfer's item from the manage-golfers screen.
    /// </summary>
    public class RoundUpdateGolferScreen : RoundScreen, IRoundUpdateGolferViewManager
    {
        public const string Name = "round_update_golfer";

        private RoundUpdateGolferViewModel viewModel;

        public RoundUpdateGolferScreen(RoundGolferItem golferItem)
        {
            GolferItem = golferItem;
        }

        protected override int LayoutId => Resource.Layout.screen_round_update_golfer;

        public RoundGolferItem GolferItem { get; }

        protected override void OnViewMade()
        {
            viewModel = new RoundUpdateGolferViewModel(this, Locator.Get<IRoundGameManager>(), Locator.Get<IRoundScoringService>());
            // The null-conditional makes a save tap after OnViewGone has cleared viewModel do
            // nothing.
            Tap(Resource.Id.round_update_golfer_save, () => viewModel?.PerformPrimaryAction());
        }

        public override void OnResume()
        {
            base.OnResume();
            // Activation follows base.OnResume and deactivation comes before base.OnPause; the
            // null checks make either call a no-op when no view model exists.
            viewModel?.ViewActivated();
        }

        public override void OnPause()
        {
            viewModel?.ViewDeactivated();
            base.OnPause();
        }

        protected override void OnViewGone()
        {
            Release(viewModel);
            viewModel = null;
        }

        public void IsBusy(bool isBusy) => ShowBusy(Resource.Id.round_update_golfer_busy, isBusy);

        public void UpdateUi() => OnUi(() =>
        {
            SetText(Resource.Id.round_update_golfer_name, viewModel.TitleText);
            var list = List(Resource.Id.round_update_golfer_tees);
            foreach (var group in viewModel.UpdateGolferItems)
            {
                Row(list, Resource.Id.round_update_golfer_group, group.Title);
                foreach (var item in group.Items)
                {
                    // A direct cast, so every item in every group must be a SetupTeeMarkerItem or
                    // the redraw stops with an InvalidCastException.
                    var tee = (SetupTeeMarkerItem)item;
                    var chosen = tee.Decoration == ViewItem.DecorationStyle.Checked;
                    Row(list, Resource.Id.round_update_golfer_tee, (chosen ? "\u2713 " : string.Empty) + tee.SelectionText, () => tee.Click?.Invoke());
                }
            }

            SetText(Resource.Id.round_update_golfer_save, viewModel.PrimaryActionTitle);
            // Both the label and the enabled state are refreshed on each redraw, so the button
            // follows whatever the view model currently allows.
            Find<Android.Widget.Button>(Resource.Id.round_update_golfer_save).Enabled = viewModel.PrimaryActionEnabled;
        });

        public void CloseView() => GoBack();
    }
}
