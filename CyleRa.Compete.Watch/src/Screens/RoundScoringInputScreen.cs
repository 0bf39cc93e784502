using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// One hole's score (the watch's RoundScoringInputViewModel, on the hole the scorecard handed
    /// over): strokes and putts as typed; save sends them to the phone and closes.
    /// </summary>
    public class RoundScoringInputScreen : Fragment, IRoundScoringInputViewManager
    {
        private RoundScoringInputViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_round_scoring_input, container, false);
            viewModel = new RoundScoringInputViewModel(this, Locator.Get<ICoursePlayDataContainer>(), Locator.Get<IWatchRoundGameManager>());
            view.FindViewById(Resource.Id.watch_input_save).Click += (s, e) =>
            {
                // Both are read first: a change of strokes shows the putts the view model keeps.
                int? strokes = int.TryParse(Strokes.Text, out var typedStrokes) ? typedStrokes : null;
                int? putts = int.TryParse(Putts.Text, out var typedPutts) ? typedPutts : null;
                viewModel.SetStrokes(strokes);
                viewModel.SetPutts(putts);
                viewModel.UpdateScore();
            };
            viewModel.Initialize();
            return view;
        }

        private TextView Strokes => view.FindViewById<TextView>(Resource.Id.watch_input_strokes);

        private TextView Putts => view.FindViewById<TextView>(Resource.Id.watch_input_putts);

        /// <summary>
        /// The hole the scorecard handed over (the view model reads the same).
        /// </summary>
        public HoleScoreChange ScoreChangeContext => Locator.Get<ICoursePlayDataContainer>().TryGet<HoleScoreChange>("ScoreChangeContextKey", out var change) ? change : null;

        public void UpdateUi()
        {
            view.FindViewById<TextView>(Resource.Id.watch_input_hole).Text = viewModel.HoleInfoText;
        }

        public void RestoreStrokeScoreValue()
        {
            Strokes.Text = viewModel.Strokes?.ToString();
        }

        public void RestoreOtherScoreValues()
        {
            Putts.Text = viewModel.Putts?.ToString();
        }

        public void DismissView() => WatchActivity.Current?.Back(this);

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);

        /// <summary>
        /// The typed numbers go through the view model, which caps them, so the fields need no limits.
        /// </summary>
        public void UpdateStrokeScoreLimit()
        {
        }

        public void UpdateOtherScoreLimits()
        {
        }

        /// <summary>
        /// The watch scores no fairway.
        /// </summary>
        public void RestoreFairwayValue()
        {
        }
    }
}
