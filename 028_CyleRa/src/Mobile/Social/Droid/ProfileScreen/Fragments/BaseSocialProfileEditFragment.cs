/*
 * Base fragment for editing a social bio: biography, average score, skill level, golf frequency
 * and play style. It serves as both value provider and change handler for the inflated
 * SocialProfileEditingView. The view reads values from EditViewModel.Profile through the
 * properties here, and each edit is written back into that profile and marks unsaved changes.
 * Saving calls UpdateProfile, and received data, success, server failure and validation failure
 * are handled by callbacks that each run on the UI thread.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;

using Cylera.Social.Model;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Views;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen;

using _Resource = Android.Resource;
using _ProfileScreen = CyleRa.Mobile.Social.Droid.ProfileScreen;
using _SocialViewModels = CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments
{
    public abstract class BaseSocialProfileEditFragment : BaseProfileEditFragment, ISocialProfileEditViewManager, SocialProfilePresenter.IValueProvider, SocialProfilePresenter.IValueChangeHandler
    {
		public abstract void OnNotAuthenticated();


		protected abstract Cylera.Mobile.Services.AuthenticationService.IAuthenticationService AuthenticationService { get; }
		protected abstract ISocialProfileService SocialProfileService { get; }
		protected abstract _SocialViewModels.SocialProfileValidationService ValidationService { get; }


        protected SocialProfileEditingView EditingView { get; set; }
		protected _SocialViewModels.SocialProfileEditViewModel EditViewModel { get; set; }


		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			EditViewModel = CreateSocialProfileEditViewModel();
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			EditViewModel.Initialize();
		}


		protected virtual _SocialViewModels.SocialProfileEditViewModel CreateSocialProfileEditViewModel()
		{
			return new _SocialViewModels.SocialProfileEditViewModel(this, AuthenticationService, SocialProfileService, ValidationService);
		}


		protected override void SetupNavigationBar(View view, ViewGroup container)
		{
			base.SetupNavigationBar(view, container);
			Toolbar.Title = _SocialViewModels.Util.Resource.SocialBio;
		}

		protected override void SetupContentView(View view, ViewGroup container)
		{
			var inflator = LayoutInflater.FromContext(Context);
			var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { Weight = 0 };

			// The editing view is inflated against container for its layout attributes but is not
			// attached; its provider and handler are set before it joins ContentView.
			EditingView = (SocialProfileEditingView)inflator.Inflate(Resource.Layout.layout_profile_social_editing_view, container, false);
			EditingView.ValueProvider = this;
			EditingView.ValueChangeHandler = this;
			EditingView.LayoutParameters = layoutParams;
			ContentView.AddView(EditingView);

			var padding = Droid.Util.DisplayMetricsUtil.DipToPx(Resources, 20);
			ContentView.SetPadding(padding, padding, padding, padding);
		}


		protected override void OnSaveEvent(object sender, EventArgs e)
		{
			// Hands the edited profile to the view model; success and failure are shown by the
			// callbacks further down.
			EditViewModel.UpdateProfile();
		}


		public virtual void InvokeActionOnMainThread(Action action)
		{
			Activity?.RunOnUiThread(action);
		}


		public virtual void OnError(object sender, Exception error)
		{
            InvokeActionOnMainThread(() =>
			{
				// Any error from the view model is shown as the same profile-update message.
				Util.AlertUtil.ShowErrorMessage(this, _SocialViewModels.Util.Resource.ProfileUpdateError);
			});
		}

        public virtual void IsBusy(object sender, bool isBusy) => InvokeActionOnMainThread(() =>
        {
            SwipeRefresh.Refreshing = isBusy;
        });

		public virtual void OnSocialProfileReceived(SocialProfile socialProfile)
		{
			InvokeActionOnMainThread(() =>
			{
				// Set Social Profile fields to editing view
				EditingView.IgnoreTextChanges(() =>
				{
                    Helpers.ViewBindingHelper.Bind(EditingView, (SocialProfileViewModel)EditViewModel);
				});

				EditingView.IgnoreSpinnerChanges(EditingView.SkillLevelSpinner, () =>
				{
					// Adapter data must be set before the selection, because the selected position
					// is an index into that data.
					SetSkillLevelSpinnerData();
					UpdateSkillLevelSpinner();
				});

				EditingView.IgnoreSpinnerChanges(EditingView.GolfFrequencySpinner, () =>
				{
					SetGolfFrequencySpinnerData();
					UpdateGolfFrequencySpinner();
				});

				// Refreshes the about-me counter once the bound text is in place.
				EditingView.UpdateAboutMeCharCountLabel();
			});
		}

		public virtual void OnSocialProfileUpdateSuccess()
		{
			InvokeActionOnMainThread(() =>
			{
				OnSaveOperationSuccess();
			});
		}

		public virtual void OnSocialProfileUpdateFailed(string message, IList<UserProfileField> errors)
		{
			InvokeActionOnMainThread(() =>
			{
				// Server-side failures list the offending fields; validation failures below also
				// add the validator's messages.
				var errorDetails = _SocialViewModels.Util.ErrorMessageUtil.GetErrorDetails(errors);
				Util.AlertUtil.ShowErrorMessage(this, errorDetails);
			});
		}

		public virtual void OnSocialProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors)
		{
			InvokeActionOnMainThread(() =>
			{
				var errorDetails = _SocialViewModels.Util.ErrorMessageUtil.GetErrorDetails(messages, errors);
				Util.AlertUtil.ShowErrorMessage(this, errorDetails);
			});
		}




		protected virtual void SetSkillLevelSpinnerData()
		{
			// Copies the shared list, so the adapter owns its own instance.
			var data = new List<SkillLevel>(_SocialViewModels.Util.ResourceUtil.SkillLevelList);
			EditingView.SkillLevelAdapter.Data = data;
			EditingView.SkillLevelAdapter.NotifyDataSetChanged();
		}

		protected virtual void UpdateSkillLevelSpinner()
		{
			var skillLevel = EditViewModel?.Profile?.SkillLevel;
			// With no loaded profile or no skill level, the spinner's selection is left unchanged.
			if (skillLevel != null)
			{
				// The spinner lists the levels in SkillLevelList's order, which is not the enum's,
				// so the level's place in that list is selected (none for Unspecified).
				EditingView.SkillLevelSpinner.SetSelection(EditingView.SkillLevelAdapter.Data.IndexOf(skillLevel.Value));
			}
		}

		protected virtual void SetGolfFrequencySpinnerData()
		{
			var data = new List<GolfFrequency>(_SocialViewModels.Util.ResourceUtil.GolfFrequencyList);
			EditingView.GolfFrequencyAdapter.Data = data;
			EditingView.GolfFrequencyAdapter.NotifyDataSetChanged();
		}

		protected virtual void UpdateGolfFrequencySpinner()
		{
			// Follows the same rule as the skill level: a missing value leaves the selection
			// unchanged.
			var golfFrequency = EditViewModel?.Profile?.GolfFrequency;
			if (golfFrequency != null)
			{
				// As for the skill level: GolfFrequencyList runs opposite to the enum.
				EditingView.GolfFrequencySpinner.SetSelection(EditingView.GolfFrequencyAdapter.Data.IndexOf(golfFrequency.Value));
			}
		}


		/// <summary>
		/// These are the IValueProvider reads, and each is null while the view model or its profile
		/// is absent.
		/// </summary>
		public virtual SkillLevel? SkillLevel => EditViewModel?.Profile?.SkillLevel;
		public virtual GolfFrequency? GolfFrequency => EditViewModel?.Profile?.GolfFrequency;
		public virtual PlayStyle? PlayStyle => EditViewModel?.Profile?.PlayStyle;

		public virtual void OnFieldChanged(UserProfileField field, string value)
		{
			// Edits made before a profile has loaded are dropped and do not mark unsaved changes.
			if (EditViewModel.Profile == null) return;

			switch (field)
			{
				case UserProfileField.Biography:
					EditViewModel.Profile.Biography = value;
					break;
				case UserProfileField.AverageScore:
					// A decimal comma is turned into a dot and parsed invariantly, so "72,5" gives
					// 72.5 and "1,234" becomes 1.234; null, empty or unparsable text clears the
					// score to null.
					if (float.TryParse((value ?? string.Empty).Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float averageScore))
					{
						EditViewModel.Profile.AverageScore = averageScore;
					}
					else
					{
						EditViewModel.Profile.AverageScore = null;
					}
					break;
			}

			// Fields without a case also reach this line, so they still mark the form as changed.
			SetHasUnsavedChanges(true);
		}

		public virtual void OnSkillLevelChanged(SkillLevel skillLevel)
		{
			// Uses the same guard as OnFieldChanged; once a profile exists, each change is stored
			// and flags unsaved changes.
			if (EditViewModel.Profile == null) return;

			EditViewModel.Profile.SkillLevel = skillLevel;
			SetHasUnsavedChanges(true);
		}

		public virtual void OnGolfFrequencyChanged(GolfFrequency golfFrequency)
		{
			if (EditViewModel.Profile == null) return;

			EditViewModel.Profile.GolfFrequency = golfFrequency;
			SetHasUnsavedChanges(true);
		}

		public virtual void OnPlayStyleChanged(PlayStyle playStyle)
		{
			if (EditViewModel.Profile == null) return;

			EditViewModel.Profile.PlayStyle = playStyle;
			SetHasUnsavedChanges(true);
		}
    }
}
