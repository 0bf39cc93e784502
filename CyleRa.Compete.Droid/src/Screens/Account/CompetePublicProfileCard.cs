/*
 * Builds the public profile card for the golfer with ProfileId. The constructor inflates the
 * layout, creates and keeps the card view model, and wires the request and cancel buttons to it.
 * It then initializes and loads that view model, and loads a tab view model that is not kept. The
 * card view model is kept so that Invalidate can reach it later. Both the profile callback and the
 * toolbar callback end in ShowRequest, which leaves exactly one of the two request buttons
 * visible.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Profile;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens.Account
{
    /// <summary>
    /// Compete's card and tab on a golfer's public profile (006's CompetePublicProfileCard/TabViewModel),
    /// hosted by the public profile screen: the golfer's name and place, Add Friend or Cancel
    /// Request by whether a request is open, and the tab's facts.
    /// </summary>
    public class CompetePublicProfileCard : ICompetePublicProfileCardViewManager, ICompetePublicProfileTabViewManager
    {
        private readonly Activity activity;
        private readonly CompetePublicProfileCardViewModel card;

        public CompetePublicProfileCard(Activity activity, ViewGroup parent, long profileId)
        {
            this.activity = activity;
            // Set before the view models are created.
            ProfileId = profileId;
            View = LayoutInflater.From(activity).Inflate(Resource.Layout.acct_public_profile_card, parent, false);
            card = new CompetePublicProfileCardViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<ISocialProfileService>(), Locator.Get<IFriendRequestService>());
            // The buttons are wired before Initilize and Load run, so taps reach the view model as
            // soon as the card shows.
            View.FindViewById(Resource.Id.acct_card_request).Click += (s, e) => card.SendFriendRequest();
            View.FindViewById(Resource.Id.acct_card_cancel).Click += (s, e) => card.CancelFriendRequest();
            card.Initilize();
            card.Load();
            new CompetePublicProfileTabViewModel(this, Locator.Get<IPlayerRoundsService>(), Locator.Get<IPlayerRoundStatsService>(), Locator.Get<ISocialProfileService>()).Load();
        }

        public View View { get; }

        public long ProfileId { get; }

        /// <summary>
        /// Stops following the friend requests (the profile left the screen).
        /// </summary>
        public void Invalidate() => card.Invalidate();

        public void UpdateProfileData(SocialProfile socialProfile, bool pending) => Ui(() =>
        {
            // Null-conditional access keeps a missing profile from throwing; the name then trims
            // to an empty string.
            View.FindViewById<TextView>(Resource.Id.acct_card_name).Text = $"{socialProfile?.FirstName} {socialProfile?.LastName}".Trim();
            // Joining and then trimming spaces and commas drops the separator when a part is
            // missing. A city "Leeds" with no state gives "Leeds, ", which trims to "Leeds". With
            // both parts missing the text is empty.
            View.FindViewById<TextView>(Resource.Id.acct_card_place).Text = string.Join(", ", new[] { socialProfile?.Location?.City, socialProfile?.Location?.State }).Trim(' ', ',');
            ShowRequest(pending);
        });

        /// <summary>
        /// Applies the same button toggle as a profile update, for when only the request state
        /// changes.
        /// </summary>
        public void UpdateToolbarData(bool requestSent) => Ui(() => ShowRequest(requestSent));

        public void LoadData(SocialProfile socialProfile) => Ui(() =>
            View.FindViewById<TextView>(Resource.Id.acct_card_tab).Text = string.Format(activity.GetString(Resource.String.acct_card_friends), socialProfile.FriendCount));

        /// <summary>
        /// An error message replaces the tab text instead of showing in a separate view.
        /// </summary>
        public void ShowError(string message) => Ui(() => View.FindViewById<TextView>(Resource.Id.acct_card_tab).Text = message);

        public void IsBusy(bool isBusy) => Ui(() => View.FindViewById(Resource.Id.acct_card_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        private void ShowRequest(bool sent)
        {
            // When sent is true, Cancel shows and Request hides; when false, the reverse.
            View.FindViewById(Resource.Id.acct_card_request).Visibility = sent ? ViewStates.Gone : ViewStates.Visible;
            View.FindViewById(Resource.Id.acct_card_cancel).Visibility = sent ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Ui(Action action) => activity.RunOnUiThread(action);
    }
}
