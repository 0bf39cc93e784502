/*
 * Builds the golfer's own profile card and has two view models fill it. The constructor inflates
 * the layout and creates a card view model and a tab view model, both handed this object, then
 * loads each at once without keeping either. The view models report back through the view-manager
 * methods, and every update is queued on the activity's UI thread through Ui. View is assigned
 * before either Load call, so any callback can already find its child views.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Profile;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens.Account
{
    /// <summary>
    /// Compete's card and tab on the golfer's own profile (006's CompetePersonalProfileCard/TabViewModel),
    /// hosted by the personal profile screen: name and handicap label, the round statistics and
    /// the recent rounds. Signed out, the profile gives way to the Account tab.
    /// </summary>
    public class CompetePersonalProfileCard : ICompetePersonalProfileCardViewManager, ICompetePersonalProfileTabViewManager
    {
        private readonly Activity activity;

        public CompetePersonalProfileCard(Activity activity, ViewGroup parent)
        {
            this.activity = activity;
            // Passing attachToRoot false uses the parent only for layout parameters, so the view
            // is not added to the parent here.
            View = LayoutInflater.From(activity).Inflate(Resource.Layout.acct_personal_profile_card, parent, false);
            new CompetePersonalProfileCardViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<ISocialProfileService>()).Load();
            new CompetePersonalProfileTabViewModel(this, Locator.Get<IPlayerRoundsService>(), Locator.Get<IPlayerRoundStatsService>()).Load();
        }

        public View View { get; }

        public void UpdateProfileData(UserProfile userProfile, SocialProfile socialProfile, string handicapLabel) => Ui(() =>
        {
            // Trim removes the gap left by an empty part: first "Ann" with an empty last name
            // gives "Ann".
            View.FindViewById<TextView>(Resource.Id.acct_my_name).Text = $"{userProfile.FirstName} {userProfile.LastName}".Trim();
            var handicap = View.FindViewById<TextView>(Resource.Id.acct_my_handicap);
            handicap.Text = $"{handicapLabel} {userProfile.HandicapDisplay}".Trim();
            // With no label, the handicap line is hidden even if HandicapDisplay has a value.
            handicap.Visibility = string.IsNullOrEmpty(handicapLabel) ? ViewStates.Gone : ViewStates.Visible;
        });

        public void ShowMoreMenuOption() => Ui(() =>
        {
            // The hosting activity closes first; then the main activity, if one is current,
            // switches to the Account tab.
            activity.Finish();
            MainActivity.Current?.SelectFeatureItem(FeatureItem.Account);
        });

        public void LoadScoringData(GetPlayerRoundStatsSummaryResponse statsSummary, List<PlayerRoundSummary> recentRounds) => Ui(() =>
        {
            var averages = statsSummary?.RoundLifetimeAverages;
            // Falls back to the no-rounds text when the round list is null or empty or the
            // lifetime averages are missing. Otherwise the format gets the unrounded average gross
            // first and the best total gross second.
            View.FindViewById<TextView>(Resource.Id.acct_my_stats).Text = recentRounds == null || recentRounds.Count == 0 || averages == null
                ? activity.GetString(Resource.String.acct_my_no_rounds)
                : string.Format(activity.GetString(Resource.String.acct_my_stats), averages.AverageGrossStrokesUnRounded, averages.BestTotalGross);
            var list = View.FindViewById<LinearLayout>(Resource.Id.acct_my_rounds);
            // Cleared first so that a repeated load replaces the rows instead of adding to them. A
            // null list then yields no rows.
            list.RemoveAllViews();
            foreach (var round in recentRounds ?? new List<PlayerRoundSummary>())
            {
                // A row is the tee time's local short date, the course display name (or the course
                // name when that is null), then the total gross strokes. Every row shares the same
                // id.
                list.AddView(new TextView(activity) { Id = Resource.Id.acct_my_round, Text = $"{round.TeeTimeUtc.ToLocalTime():d} {round.GolfCourse?.DisplayName ?? round.GolfCourse?.CourseName} {round.TotalGrossStrokes}".Trim() });
            }
        });

        public void IsBusy(bool isBusy) => Ui(() => View.FindViewById(Resource.Id.acct_my_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        /// <summary>
        /// The view models may call from any thread, so every view change goes through here.
        /// </summary>
        private void Ui(Action action) => activity.RunOnUiThread(action);
    }
}
