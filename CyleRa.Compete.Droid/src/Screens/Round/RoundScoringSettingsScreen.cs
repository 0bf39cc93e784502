/*
 * Shows RoundScoringSettingsViewModel's setting groups as a title row followed by that group's
 * items, built anew each time the view model calls UpdateUi. The view model gets the round
 * settings service when the view is made and is released when the view goes. Unit taps and switch
 * flips go straight to the items' click handlers, leaving the saving to the view model.
 */
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// The round's settings (006's RoundScoringSettingsViewModel): the unit of distances, the
    /// chosen one checked, and the automatic-scoring switch; each change is saved at once.
    /// </summary>
    public class RoundScoringSettingsScreen : RoundScreen, IRoundScoringSettingsViewManager
    {
        public const string Name = "round_scoring_settings";

        private RoundScoringSettingsViewModel viewModel;

        protected override int LayoutId => Resource.Layout.screen_round_scoring_settings;

        protected override void OnViewMade()
        {
            viewModel = new RoundScoringSettingsViewModel(this, Locator.Get<IRoundSettingsService>());
            viewModel.Initialize();
        }

        protected override void OnViewGone()
        {
            Release(viewModel);
            viewModel = null;
        }

        public void IsBusy(bool isBusy) => ShowBusy(Resource.Id.round_settings_busy, isBusy);

        /// <summary>
        /// A title per group, then its rows: a unit row (checked when chosen), the switch.
        /// </summary>
        public void UpdateUi() => OnUi(() =>
        {
            var list = List(Resource.Id.round_settings_items);
            // Reads RoundSettingItems at call time, so UpdateUi must not run after OnViewGone has
            // cleared viewModel.
            foreach (var group in viewModel.RoundSettingItems)
            {
                Row(list, Resource.Id.round_settings_group, group.Title);
                foreach (var item in group.Items)
                {
                    if (item is AutoScoringItem autoScoring)
                    {
                        // Checked is set in the initializer, before the handler below is attached,
                        // so showing the current state does not fire a change.
                        var toggle = new Switch(list.Context) { Id = Resource.Id.round_settings_auto_scoring, Text = autoScoring.TitleText, Checked = autoScoring.Data };
                        // Every flip, on or off, invokes the same Click, and the new value is not
                        // passed to it.
                        toggle.CheckedChange += (s, e) => autoScoring.Click?.Invoke();
                        list.AddView(toggle);
                        Row(list, Resource.Id.round_settings_auto_scoring_copy, autoScoring.SubtitleText);
                    }
                    else if (item is UnitOfMeasureItem unit)
                    {
                        // Only the Checked decoration counts as chosen; that row gets a check-mark
                        // prefix before its title.
                        var chosen = unit.Decoration == ViewItem.DecorationStyle.Checked;
                        Row(list, Resource.Id.round_settings_unit, (chosen ? "\u2713 " : string.Empty) + unit.TitleText, () => unit.TriggerOnClick());
                    }
                }
            }
        });
    }
}
