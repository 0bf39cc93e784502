/*
 * Lists suggested friends and keeps a map from customer id to row, so one suggestion can be
 * removed without rebuilding the list. SuggestedFriendsResponse replaces both the rows and the
 * map, and DeleteItemFromSuggestedFriendsList removes one entry from each. The per-row actions are
 * delegates that come with each suggestion, so this screen only forwards taps to them. The view
 * model is created and loaded in OnCreateView and disposed in OnDestroyView. The empty note
 * follows the map's count after every change.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Account.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Social.Media;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Account
{
    /// <summary>
    /// Golfers the signed-in golfer may know (006's SuggestedFriendsViewModel), from the Account
    /// tab: a row's name opens their public profile, Send Request sends a friend request, Dismiss
    /// drops the suggestion; either takes the row away.
    /// </summary>
    public class SuggestedFriendsScreen : Fragment, ISuggestedFriendViewManager
    {
        public const string Name = "suggested_friends";

        /// <summary>
        /// Keyed by each suggestion's CustomerId.
        /// </summary>
        private readonly Dictionary<Guid?, View> rows = new Dictionary<Guid?, View>();
        private SuggestedFriendsViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_suggested_friends, container, false);
            viewModel = new SuggestedFriendsViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<ICustomerFriendsService>(), Locator.Get<ICustomerProfileService>(), Locator.Get<IBitmapPhotoRepository>());
            viewModel.Load();
            return view;
        }

        public override void OnDestroyView()
        {
            // Disposed before the base teardown. The next OnCreateView creates a new view model.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void SuggestedFriendIsBusy(bool isBusy) => Ui(() => view.FindViewById(Resource.Id.acct_suggest_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        public void SuggestedFriendsResponse(List<SuggestedFriend> result) => Ui(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_suggest_list);
            list.RemoveAllViews();
            // Cleared together with the list so the map never refers to rows that are gone.
            rows.Clear();
            foreach (var friend in result)
            {
                var row = LayoutInflater.From(view.Context).Inflate(Resource.Layout.acct_row_suggested_friend, list, false);
                row.FindViewById<TextView>(Resource.Id.acct_suggest_name).Text = friend.FullName;
                row.FindViewById<TextView>(Resource.Id.acct_suggest_address).Text = friend.Address;
                var add = row.FindViewById<TextView>(Resource.Id.acct_suggest_add);
                add.Text = friend.ActiveBtnText;
                row.FindViewById(Resource.Id.acct_suggest_name).Click += (s, e) => friend.ShowPublicProfileAction();
                // The button is disabled before the action runs, so repeated taps cannot send a
                // second request.
                add.Click += (s, e) =>
                {
                    // Sent, the button stays disabled until the row goes.
                    add.Text = friend.DisableBtnText;
                    add.Enabled = false;
                    friend.SendFriendRequestAction();
                };
                // Dismiss does not remove the row itself; it goes only when
                // DeleteItemFromSuggestedFriendsList is called with its id.
                row.FindViewById(Resource.Id.acct_suggest_dismiss).Click += (s, e) => friend.RemoveSuggestedFriendAction();
                list.AddView(row);
                // When two suggestions share an id, the map keeps only the later row, while both
                // stay in the list.
                rows[friend.CustomerId] = row;
            }

            ShowEmpty();
        });

        public void DeleteItemFromSuggestedFriendsList(Guid? customerId) => Ui(() =>
        {
            // An id not in the map removes nothing, but the empty note is still refreshed.
            if (rows.Remove(customerId, out var row))
            {
                view.FindViewById<LinearLayout>(Resource.Id.acct_suggest_list).RemoveView(row);
            }

            ShowEmpty();
        });

        public void ShowPublicProfile(long profileId) => Ui(() => MainActivity.Current?.OpenScreen(MainActivity.PublicProfileScreen, profileId));

        /// <summary>
        /// Based on the map's count, not on the list's child views.
        /// </summary>
        private void ShowEmpty() => view.FindViewById(Resource.Id.acct_suggest_empty).Visibility = rows.Count == 0 ? ViewStates.Visible : ViewStates.Gone;

        private void Ui(Action action) => Activity?.RunOnUiThread(action);
    }
}
