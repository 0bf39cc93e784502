using System.Linq;
using System.Runtime.CompilerServices;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// One player's scorecard from a leaderboard (006's RoundScorecardPlayerViewModel): their
    /// position, score to par, holes played and total over the scorecard. Opened with the
    /// leaderboard's scorecard provider and player info (and the games leaderboard's title and
    /// subtitle), as a <see cref="Request"/> or a tuple of them in that order.
    /// </summary>
    public class RoundScorecardPlayerScreen : RoundScorecardScreen, IRoundScorecardPlayerViewManager
    {
        public const string Name = "round_scorecard_player";

        private readonly Request request;

        public RoundScorecardPlayerScreen(Request request)
        {
            this.request = request;
        }

        public override IRoundScorecardProvider ScorecardProvider => request.ScorecardProvider;

        public PlayerInfo PlayerInfo => request.PlayerInfo;

        private RoundScorecardPlayerViewModel Player => ViewModel as RoundScorecardPlayerViewModel;

        protected override RoundScorecardViewModel CreateViewModel() => new RoundScorecardPlayerViewModel(this, Locator.Get<ICustomerProfileService>());

        protected override void OnViewMade()
        {
            Show(Resource.Id.round_card_standing, true);
            base.OnViewMade();
        }

        public override void UpdateUi(bool forceUpdate = false)
        {
            base.UpdateUi(forceUpdate);
            OnUi(() =>
            {
                if (request.Title != null)
                {
                    SetText(Resource.Id.round_card_title, request.Title);
                    SetText(Resource.Id.round_card_subtitle, request.Subtitle);
                }

                var info = PlayerInfo ?? new PlayerInfo();
                SetText(Resource.Id.round_card_position, info.PositionLabel + " " + Player.PositionText);
                SetText(Resource.Id.round_card_to_par, info.ToParLabel + " " + Player.ToParText);
                SetText(Resource.Id.round_card_thru, info.ThruLabel + " " + Player.ThruText);
                SetText(Resource.Id.round_card_player_total, info.TotalLabel + " " + Player.TotalText);
            });
        }

        /// <summary>
        /// The screen's request from what the leaderboard opens it with.
        /// </summary>
        public static Request From(object argument)
        {
            if (argument is Request request)
            {
                return request;
            }

            var parts = argument is ITuple tuple ? Enumerable.Range(0, tuple.Length).Select(i => tuple[i]).ToList() : new System.Collections.Generic.List<object> { argument };
            var texts = parts.OfType<string>().ToList();
            return new Request(parts.OfType<IRoundScorecardProvider>().FirstOrDefault(), parts.OfType<PlayerInfo>().FirstOrDefault(), texts.FirstOrDefault(), texts.Skip(1).FirstOrDefault());
        }

        /// <summary>
        /// The player's scorecard, their standing, and the title and subtitle when the opener gives them.
        /// </summary>
        public record Request(IRoundScorecardProvider ScorecardProvider, PlayerInfo PlayerInfo, string Title = null, string Subtitle = null);
    }
}
