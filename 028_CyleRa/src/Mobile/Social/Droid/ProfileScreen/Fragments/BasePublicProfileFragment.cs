/*
 * Base fragment that shows a user's profile as either a public or a private layout, chosen from
 * the view model's IsPrivate flag once the profile arrives. Subclasses supply the services and
 * navigation callbacks; OnCreate builds the photo and action view models from them, and
 * OnViewCreated starts the profile request. The action view model receives this fragment as its
 * view manager, and the received, error, busy, relationship and current-user hooks each hop to the
 * UI thread before touching views. CurrentView tracks the single child swapped into ContentView.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.OS;
using Android.Runtime;
using Android.Util;

using AndroidX.Core.App;
using AndroidX.Core.View;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;


using Cylera.Social.Model;
using Cylera.Social.Services;

using CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Views;
using CyleRa.Mobile.Social.Droid.Util;

using CyleRa.Social.Media;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen;

using FFImageLoading;
using FFImageLoading.Transformations;
using Cylera.Mobile.Services.AuthenticationService;

using _Resource = Android.Resource;
using _ProfileScreen = CyleRa.Mobile.Social.Droid.ProfileScreen;
using _SocialViewModels = CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments
{
    public abstract class BasePublicProfileFragment : BaseProfileScreenFragment, IPublicUserProfileActionViewManager
    {
		public abstract void OnNotAuthenticated();
		public abstract void OnShowFriendListView();
		public abstract void OnShowScorecardsView();
		public abstract void OnShowReservationHistoryView();
		public abstract void OnShowPersonalProfileView();


		protected abstract IAuthenticationService AuthenticationService { get; }
		protected abstract ISocialProfileService SocialProfileService { get; }
		protected abstract IFriendRequestService FriendRequestService { get; }
		protected abstract IBitmapPhotoRepository BitmapPhotoRepository { get; }
		protected abstract _SocialViewModels.ISocialGeneralProviderService GeneralProviderService { get; }


		protected UserProfilePhotoViewModel ProfilePhotoViewModel { get; set; }
		protected _SocialViewModels.PublicProfileActionViewModel ProfileViewModel { get; set; }
		protected View CurrentView { get; set; }

		public long? ProfileId { get; set; }


		public BasePublicProfileFragment() { }

		public BasePublicProfileFragment(long profileId)
		{
			ProfileId = profileId;
		}


		/// <summary>
		/// The view models are built here from the abstract service properties, so subclasses must
		/// have those ready by OnCreate.
		/// </summary>
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			ProfilePhotoViewModel = CreateProfilePhotoViewModel();
			ProfileViewModel = CreatePublicProfileActionViewModel();
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// A recreated view has a fresh ContentView, so the old child reference is dropped
			// before a profile can be shown again.
			CurrentView = null;

			ProfileViewModel.Initialize();

			// With no ProfileId, the view model's parameterless GetProfile is used instead.
			if (ProfileId.HasValue)
			{
				ProfileViewModel.GetProfile(ProfileId.Value);
			}
			else
			{
				ProfileViewModel.GetProfile();
			}

			// Tied to ViewLifecycleOwner, so the menu provider goes away with this view rather
			// than outliving it.
			Activity?.AddMenuProvider(new Helpers.ProfileMenuProvider(ProfileViewModel), ViewLifecycleOwner);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			ProfileViewModel.Dispose();
		}



		protected virtual UserProfilePhotoViewModel CreateProfilePhotoViewModel()
		{
			return new UserProfilePhotoViewModel(BitmapPhotoRepository);
		}

		protected virtual PublicProfileActionViewModel CreatePublicProfileActionViewModel()
		{
			return new PublicProfileActionViewModel(this, AuthenticationService, SocialProfileService, FriendRequestService, GeneralProviderService);
		}



        protected override void SetupUserPhotoView(View view, ViewGroup container)
        {
            base.SetupUserPhotoView(view, container);
            EditUserPhotoButton.Visibility = ViewStates.Gone;
		}

        protected override void SetupProfileActionButton(View view, ViewGroup container)
        {
            base.SetupProfileActionButton(view, container);
			// The action button starts hidden; UpdateProfileActionButton shows it once the view
			// model reports it visible.
			SetProfileActionButtonHidden(true, false, 0.3f);
		}

		protected override void SetupContentView(View view, ViewGroup container)
		{
            // Adds 20 dp of padding on every side, converted to pixels for the current display.
            var padding = Droid.Util.DisplayMetricsUtil.DipToPx(Resources, 20);
            ContentView.SetPadding(padding, padding, padding, padding);
        }


		/// <summary>
		/// Replaces the one content child, and passing the view already shown does nothing.
		/// </summary>
		protected virtual void SetView(View newView, bool animated = true, float duration = 0.3f, float? margins = null)
		{
			if (CurrentView == newView) return;
			if (CurrentView != null) ContentView.RemoveView(CurrentView);
            ContentView.AddView(newView);
			CurrentView = newView;
        }

		protected virtual void ShowPublicView()
		{
			var inflator = LayoutInflater.FromContext(Context);

            PublicUserProfileView view = null;
            // An already shown public view is reused and only rebound; otherwise a new one is
            // inflated unattached and given full width, content height and zero weight before
            // SetView adds it.
            if (CurrentView != null && CurrentView is PublicUserProfileView)
                view = CurrentView as PublicUserProfileView;
            else
            {
				var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { Weight = 0 };
                view = (PublicUserProfileView)inflator.Inflate(Resource.Layout.layout_profile_public_view, ContentView, false);
		        view.LayoutParameters = layoutParams;
            }

            // Binding runs on every call, so a refreshed profile also updates a reused view.
            ViewBindingHelper.Bind(view, ProfileViewModel);
            SetView(view);
        }

		/// <summary>
		/// Follows the same reuse-or-inflate path as ShowPublicView, but for the private layout.
		/// </summary>
		protected virtual void ShowPrivateView()
		{
			var inflator = LayoutInflater.FromContext(Context);

			PrivateUserProfileView view = null;
            if (CurrentView != null && CurrentView is PrivateUserProfileView)
                view = CurrentView as PrivateUserProfileView;
            else
            {
				var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { Weight = 0 };
                view = (PrivateUserProfileView)inflator.Inflate(Resource.Layout.layout_profile_private_view, ContentView, false);
                view.LayoutParameters = layoutParams;
			}

            ViewBindingHelper.Bind(view, ProfileViewModel);
            SetView(view);
        }

		protected virtual void UpdateProfileActionButton()
		{
            ProfileActionButton.Enabled = ProfileViewModel.ProfileActionEnabled;
			ProfileActionButton.Text = ProfileViewModel.ProfileActionText;
			SetProfileActionButtonHidden(!ProfileViewModel.ProfileActionVisible, true, 0.3f);
		}

		protected virtual void UpdateMenuProfileActions()
        {
			// The options menu is offered only while the view model has menu actions, and
			// invalidating makes the activity rebuild it.
			var optionsMenuEnabled = ProfileViewModel.MenuProfileActions != null;

			HasOptionsMenu = optionsMenuEnabled;
			Activity?.InvalidateOptionsMenu();
        }


		protected override void OnProfileActionEvent(object sender, EventArgs e)
		{
			ProfileViewModel.InvokeProfileAction();
		}


		public override void InvokeActionOnMainThread(Action action)
		{
			// If the fragment has no activity, the action is dropped and never runs.
			Activity?.RunOnUiThread(action);
		}


		public virtual void OnError(object sender, Exception error)
		{
			InvokeActionOnMainThread(() =>
			{
				// Friend-request failures get their own message, and any other error shows the
				// general profile error.
				if (error is _SocialViewModels.PublicProfileActionViewModel.FriendRequestException)
				{
					Util.AlertUtil.ShowErrorMessage(this, _SocialViewModels.Util.Resource.FriendRequestError);
				}
				else
				{
					Util.AlertUtil.ShowErrorMessage(this, _SocialViewModels.Util.Resource.ProfileError);
				}
			});
		}

        public virtual void IsBusy(object sender, bool isBusy) => InvokeActionOnMainThread(() =>
        {
            // The swipe-refresh spinner mirrors the view model's busy state.
            SwipeRefresh.Refreshing = isBusy;
        });

		public virtual void OnSocialProfileReceived(SocialProfile socialProfile)
		{
			// User photo should load no matter public or private.
			var profilePhotoUrl = ProfilePhotoViewModel.GetProfilePhotoUrl(socialProfile);
			// The photo is loaded only for a non-blank URL and fades in over 300 ms once loading
			// succeeds.
			if (!string.IsNullOrWhiteSpace(profilePhotoUrl))
			{
				InvokeActionOnMainThread(() =>
				{
					FFImageLoading.ImageService.Instance
						.LoadUrl(profilePhotoUrl)
						.Success(() =>
						{
		                    ObjectAnimator.OfFloat(UserPhotoView, "alpha", 0.0f, 1.0f).SetDuration(300).Start();
						})
						.Into(UserPhotoView);
				});
			}

            // This is queued after the photo request; it picks the layout, then refreshes the
            // action button and menu.
            InvokeActionOnMainThread(() =>
            {
                if (ProfileViewModel.IsPrivate)
                {
                    ShowPrivateView();
                }
                else
                {
                    ShowPublicView();
                }

                UpdateProfileActionButton();
                UpdateMenuProfileActions();
            });
        }

        public virtual void OnSocialProfileIsCurrentUser()
        {
			InvokeActionOnMainThread(() =>
			{
				Toolbar.Title = _SocialViewModels.Util.Resource.MyProfile;
			});
        }

		/// <summary>
		/// Only the action button and menu change here; the content view is left as it is.
		/// </summary>
		public virtual void OnSocialProfileRelationshipChanged()
		{
			InvokeActionOnMainThread(() =>
			{
				UpdateProfileActionButton();
				UpdateMenuProfileActions();
			});
		}
    }
}
