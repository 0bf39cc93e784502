using System;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The sheet that posts a round's score to the linked handicap provider (006's
    /// LinkHandicapPostScoreViewModel): the round's golfer, course, tee and scores, and the post
    /// button. Posted, it closes and runs what its opener gave it.
    /// </summary>
    public class LinkHandicapPostScoreScreen : ResultsScreen, ILinkHandicapPostScoreViewManager
    {
        public const string Name = "link_handicap_post_score";
        private readonly Request request;
        private LinkHandicapPostScoreViewModel viewModel;

        /// <summary>
        /// The round to post and what to do once it is posted.
        /// </summary>
        public class Request
        {
            public Request(PlayerRoundDetail round, Action onPosted)
            {
                Round = round;
                OnPosted = onPosted;
            }

            public PlayerRoundDetail Round { get; }

            public Action OnPosted { get; }
        }

        public LinkHandicapPostScoreScreen(Request request)
        {
            this.request = request;
        }

        protected override int LayoutId => Resource.Layout.screen_link_handicap_post_score;

        protected override void Bind()
        {
            viewModel = new LinkHandicapPostScoreViewModel(this);
            Root.FindViewById(Resource.Id.res_post_submit).Click += (s, e) =>
            {
                Root.FindViewById(Resource.Id.res_post_submit).Enabled = false;
                viewModel.PostScore();
            };
            viewModel.Initialize(request.Round);
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void UpdateUI(PlayerRoundSubmissionInfo info) => OnUi(() =>
        {
            SetText(Resource.Id.res_post_name, info.Name);
            SetText(Resource.Id.res_post_course, info.CourseName);
            SetText(Resource.Id.res_post_tee, $"{info.TeeMarker}  {info.CourseRating} / {info.CourseSlope}");
            SetText(Resource.Id.res_post_scores, $"{info.FrontScore}  {info.BackScore}  {info.TotalScore}");
        });

        public void EnablePostButton() => OnUi(() => Root.FindViewById(Resource.Id.res_post_submit).Enabled = true);

        public void DismissBottomSheet() => OnUi(() =>
        {
            if (IsAdded)
            {
                ParentFragmentManager.PopBackStack();
            }
        });

        public void InvokeAction() => request.OnPosted?.Invoke();

        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.res_post_busy, isBusy));
    }
}
