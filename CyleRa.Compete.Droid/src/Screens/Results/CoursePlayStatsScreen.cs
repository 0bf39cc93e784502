/*
 * Shows the signed-in golfer's course play statistics through a CoursePlayStatsViewModel, or a
 * sign-in panel in their place. Bind creates the view model and wires the sign-in button, and
 * OnResume asks the view model to load. The view model answers with either RequireAuthentication,
 * which shows the panel and hides the list, or OnRefresh, which does the reverse and rebuilds the
 * list from the typed stats items.
 */
using System.Collections.Generic;
using System.Linq;
using Cylera.AmazingViews.Common;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.CoursePlay.Models.Stats;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Stats;
using CyleRa.Compete.Services.GraphApi.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The Stats tab (006's CoursePlayStatsViewModel): the golfer's scores (best, average, worst),
    /// the chart of how their holes went with its percentages, and the breakdown; the scores
    /// header opens the round history. Signed out, the sign-in prompt the view model gives.
    /// </summary>
    public class CoursePlayStatsScreen : ResultsScreen, ICoursePlayStatsViewManager
    {
        public const string Name = "feature_stats";
        /// <summary>
        /// Set in Bind. OnResume reads it without a null check, so Bind must run before the first
        /// resume.
        /// </summary>
        private CoursePlayStatsViewModel viewModel;

        protected override int LayoutId => Resource.Layout.screen_feature_stats;

        protected override void Bind()
        {
            viewModel = new CoursePlayStatsViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<IPlayerRoundStatsService>());
            Root.FindViewById(Resource.Id.res_stats_signin_action).Click += (s, e) => MainActivity.Current?.ShowLoginView();
        }

        /// <summary>
        /// Loads each time the tab shows, so the stats follow a sign-in or a round played since.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            viewModel.Load();
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void RequireAuthentication(string loginToViewStatisticsTitle, string loginToViewStatisticsMessage, string loginToViewStatisticsAction) => OnUi(() =>
        {
            Show(Resource.Id.res_stats_signin, true);
            Show(Resource.Id.res_stats_list, false);
            SetText(Resource.Id.res_stats_signin_title, loginToViewStatisticsTitle);
            SetText(Resource.Id.res_stats_signin_message, loginToViewStatisticsMessage);
            SetText(Resource.Id.res_stats_signin_action, loginToViewStatisticsAction);
        });

        public void OnRefresh(List<StatsItemBase> items) => OnUi(() =>
        {
            Show(Resource.Id.res_stats_signin, false);
            Show(Resource.Id.res_stats_list, true);
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.res_stats_list);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                // Items of any other type fall through the switch and add nothing.
                switch (item)
                {
                    case StatsItemSectionHeader header:
                        AddRow(Resource.Id.res_stats_list, Resource.Id.res_stats_header, header.Title);
                        // The history button is added only when the header's action is active, and
                        // a tap on it calls the header's own Click.
                        if (header.IsActionButtonActive)
                        {
                            var action = new Android.Widget.Button(Root.Context) { Id = Resource.Id.res_stats_history, Text = header.ActionTitle };
                            action.Click += (s, e) => header.Click();
                            list.AddView(action);
                        }

                        break;
                    case StatsItemChartRow chart:
                        // The rows come in the chart's order: birdie or better, par, bogey, double or worse.
                        var slices = chart.HasData ? chart.Items.Select(v => (float)v.Value).ToArray() : new float[4];
                        var view = new ScoreChartView(Root.Context) { Id = Resource.Id.res_stats_chart };
                        list.AddView(view);
                        // The slices are passed in reverse order. Values 10, 50, 30, 10 for
                        // birdie, par, bogey and double become (0, 10, 30, 50, 10, 0), with double
                        // or worse first.
                        view.SetValues(new AmazinChartValues(0, slices[3], slices[2], slices[1], slices[0], 0));
                        break;
                    case StatsItemScoresPercRow percentages:
                        AddValues(percentages.Items.Select(v => (v.Label, v.TextValue)));
                        break;
                    // Rendered like the percentages, one label and value line each.
                    case StatsItemScoreAverageRow scores:
                        AddValues(scores.Items.Select(v => (v.Label, v.TextValue)));
                        break;
                    case StatsItemBreakdownRow breakdown:
                        // A breakdown adds a header row with its title, followed by its values.
                        AddRow(Resource.Id.res_stats_list, Resource.Id.res_stats_header, breakdown.Title);
                        AddValues(breakdown.Items.Select(v => (v.Label, v.TextValue)));
                        break;
                }
            }
        });

        public void ShowRoundHistory() => MainActivity.Current?.OpenScreen(RoundHistoryScreen.Name, null);

        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.res_stats_busy, isBusy));

        private void AddValues(IEnumerable<(string Label, string Text)> values)
        {
            foreach (var value in values)
            {
                // Label and value are joined by two spaces, so Best and 72 give Best  72.
                AddRow(Resource.Id.res_stats_list, Resource.Id.res_stats_value, $"{value.Label}  {value.Text}");
            }
        }
    }
}
