/*
 * Shows the signed-in user's own profile as an account section, a social bio section and an
 * editable photo. OnCreate builds the three view models and the country/state service through
 * overridable factories that read the subclass's abstract services, and OnViewCreated starts both
 * profile loads. The view models report back through the manager interfaces this fragment
 * implements, and each callback routes its UI work through InvokeActionOnMainThread. A received
 * customer profile triggers country and state lookups whose results replace stored codes with
 * display names, and a received social profile triggers the photo load. Edit headers open
 * subclass-supplied edit fragments whose save callbacks raise OnProfileUpdated and force a reload.
 */
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.Fragment.App;
using FFImageLoading;
using FFImageLoading.Work;
using CyleRa.Mobile.GeoData.Model;
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Mobile.Social.Droid.Util;
using CyleRa.Services.CountryStateDataService;
using CyleRa.Social.Droid.ProfileScreen;
using CyleRa.Social.Media;
using Cylera.Social.Model;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using sollanex.social.android.ProfileScreen.Interfaces;
using Splat;
using Style = CyleRa.Social.ViewModels.ProfileScreen.Util;
using ResourceUtil = CyleRa.Social.ViewModels.ProfileScreen.Util.ResourceUtil;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments
{
    public abstract class BasePersonalProfileFragment : BaseProfileScreenFragment,
		CustomerProfilePresenter.IProfileActionHandler,
		IUserProfilePhotoEditViewManager,
		ICustomerProfileViewManager,
		ISocialProfileViewManager,
		ICountryStateDataHandler,
		IAndroidImageLoader
	{
        /// <summary>
        /// Raised by TriggerOnProfileUpdated after an edit save, a photo upload or a successful
        /// photo deletion. It is a plain delegate field, so assigning it replaces any earlier
        /// listener, and while it is null nothing is notified.
        /// </summary>
        public Action OnProfileUpdated;

        /// <summary>
        /// Supplied by the subclass and first read by the factory methods during OnCreate, so these
        /// must already return usable services at that point.
        /// </summary>
        protected abstract IAuthenticationService AuthenticationService { get; }
        protected abstract ISocialProfileService SocialProfileService { get; }
        protected abstract ILocationLookupService LocationLookupService { get; }
        protected abstract IBitmapPhotoRepository BitmapPhotoRepository { get; }

        /// <summary>
        /// Assigned in OnCreate and null before it; every callback below dereferences these models.
        /// </summary>
        protected UserProfilePhotoEditViewModel ProfilePhotoViewModel { get; set; }
        protected CustomerProfileViewModel CustomerProfileViewModel { get; set; }
        protected SocialProfileViewModel SocialProfileViewModel { get; set; }
        protected CountryStateDataService CountryStateService { get; set; }

        protected Views.ProfileSectionHeaderView CustomerProfileHeaderView { get; set; }
        protected Views.CustomerProfileView CustomerProfileView { get; set; }

        protected Views.ProfileSectionHeaderView SocialProfileHeaderView { get; set; }
        protected Views.SocialProfileView SocialProfileView { get; set; }

        public abstract void OnNotAuthenticated();

        /// <summary>
        /// The view models are created before the country/state service, and OnCreate runs before
        /// OnViewCreated, so Initialize there always finds its models. The service gets this
        /// fragment as its handler, so its results arrive through the ICountryStateDataHandler
        /// methods below.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ProfilePhotoViewModel = CreateProfilePhotoViewModel();
            CustomerProfileViewModel = CreateCustomerProfileViewModel();
            SocialProfileViewModel = CreateSocialProfileViewModel();

            CountryStateService = new CountryStateDataService(this, LocationLookupService);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Results from these loads are written into CustomerProfileView and SocialProfileView,
            // so those views must exist before the results arrive.
            CustomerProfileViewModel.Initialize();
            SocialProfileViewModel.Initialize();
        }

        protected virtual UserProfilePhotoEditViewModel CreateProfilePhotoViewModel()
        {
            return new UserProfilePhotoEditViewModel(
                this,
                BitmapPhotoRepository,
                SocialProfileService
            );
        }

        protected virtual CustomerProfileViewModel CreateCustomerProfileViewModel()
        {
            // Passes this fragment as the view manager and fixes the last two arguments to null
            // and false; override the factory to change them.
            return new CustomerProfileViewModel(
                this,
                AuthenticationService,
                null,
                false
            );
        }

        protected virtual SocialProfileViewModel CreateSocialProfileViewModel()
        {
            return new SocialProfileViewModel(
                this,
                AuthenticationService,
                SocialProfileService
            );
        }

        protected abstract BaseCustomerProfileEditFragment GetCustomerProfileEditFragment();
        protected abstract BaseSocialProfileEditFragment GetSocialProfileEditFragment();

        protected override void SetupUserPhotoView(View view, ViewGroup container)
        {
            base.SetupUserPhotoView(view, container);

            // The photo edit button is hidden by default in the base view and shown here because
            // the user is viewing their own profile.
            EditUserPhotoButton.Visibility = ViewStates.Visible;
            EditUserPhotoButton.Click += (sender, e) => OnImageSelectorOptionClicked();
        }

        protected override void SetupContentView(View view, ViewGroup container)
        {
			// Inflates two header/body pairs with attachToRoot false and adds them to ContentView
			// explicitly, so the order of the AddView calls is the on-screen order: account
			// header, account details, social header, social bio.
			LayoutInflater inflater = LayoutInflater.FromContext(this.Context);

			var sectionHeaderLayoutParams = new LinearLayout.LayoutParams(
				ViewGroup.LayoutParams.MatchParent,
				ViewGroup.LayoutParams.WrapContent
			);

			CustomerProfileHeaderView = (Views.ProfileSectionHeaderView)inflater.Inflate(Resource.Layout.layout_profile_section_header_view, container, false);
			CustomerProfileHeaderView.TitleLabel.Text = Style.Resource.AccountInformation;
			CustomerProfileHeaderView.DetailButton.Text = Style.Resource.Edit;
			CustomerProfileHeaderView.OnDetailButtonAction = OnEditAccountInfo;
			CustomerProfileHeaderView.LayoutParameters = sectionHeaderLayoutParams;


			var customerProfileLayoutParams = new LinearLayout.LayoutParams(
				ViewGroup.LayoutParams.MatchParent,
				ViewGroup.LayoutParams.WrapContent
			);

			CustomerProfileView = (Views.CustomerProfileView)inflater.Inflate(Resource.Layout.layout_profile_customer_view, container, false);
			CustomerProfileView.LayoutParameters = customerProfileLayoutParams;
			CustomerProfileView.ActionHandler = this;


			SocialProfileHeaderView = (Views.ProfileSectionHeaderView)inflater.Inflate(Resource.Layout.layout_profile_section_header_view, container, false);
			SocialProfileHeaderView.TitleLabel.Text = Style.Resource.SocialBio;
			SocialProfileHeaderView.DetailButton.Text = Style.Resource.Edit;
			SocialProfileHeaderView.OnDetailButtonAction = OnEditSocialBio;
			// Both headers share the single sectionHeaderLayoutParams instance, so changing it for
			// one header also changes the other.
			SocialProfileHeaderView.LayoutParameters = sectionHeaderLayoutParams;

			var socialBioLayoutParams = new LinearLayout.LayoutParams(
				ViewGroup.LayoutParams.MatchParent,
				ViewGroup.LayoutParams.WrapContent
			);

			SocialProfileView = (Views.SocialProfileView)inflater.Inflate(Resource.Layout.layout_profile_social_view, container, false);
            SocialProfileView.LayoutParameters = socialBioLayoutParams;

			ContentView.AddView(CustomerProfileHeaderView);
			ContentView.AddView(CustomerProfileView);
			ContentView.AddView(SocialProfileHeaderView);
			ContentView.AddView(SocialProfileView);

            // Pads the left, right and bottom by 20 density-independent pixels converted to
            // pixels, and leaves the top unpadded.
            int sidePadding = DisplayMetricsUtil.DipToPx(Resources, 20);
            ContentView.SetPadding(sidePadding, 0, sidePadding, sidePadding);
        }

        protected override void SetupProfileActionButton(View view, ViewGroup container)
        {
            base.SetupProfileActionButton(view, container);
            
            // Hidden without animation, and OnProfileActionEvent is empty, so this screen offers
            // no profile action.
            SetProfileActionButtonHidden(hidden: true, animated: false);
        }

        protected override void OnProfileActionEvent(object sender, EventArgs e)
        {
        }

        protected virtual void OnImageSelectorOptionClicked()
        {
            // The picker only opens when the hosting activity is a BaseImageLoaderActivity; under
            // any other activity the click does nothing. The request limits the picker to images.
            if (Activity is BaseImageLoaderActivity imageLoaderActivity)
            {
                var photoPickerRequest = new PickVisualMediaRequest.Builder()
                    .SetMediaType(ActivityResultContracts.PickVisualMedia.ImageOnly.Instance)
                    .Build();
                imageLoaderActivity.PhotoPickerLauncher.Launch(photoPickerRequest);
            }
        }

        protected virtual void OnEditAccountInfo()
        {
            var editFragment = GetCustomerProfileEditFragment();
            // On save the listener is notified first, then the view model reloads with forceFetch
            // set.
            editFragment.OnSaveSuccess = () =>
            {
                TriggerOnProfileUpdated();
                CustomerProfileViewModel.ReloadProfile(forceFetch: true);
            };

            ShowView(editFragment);
        }

        protected virtual void OnEditSocialBio()
        {
            var editFragment = GetSocialProfileEditFragment();
            // Same order as the account edit flow, but only the social profile is reloaded.
            editFragment.OnSaveSuccess = () =>
            {
                TriggerOnProfileUpdated();
                SocialProfileViewModel.ReloadProfile(forceFetch: true);
            };

            ShowView(editFragment);
        }

        protected virtual void TriggerOnProfileUpdated()
        {
            OnProfileUpdated?.Invoke();
        }

        protected virtual void UpdateCountryDependentUi()
        {
            // A missing profile, address or country falls back to an empty string. A country
            // outside StateProvinceEnabledForCountries hides the state field, and only a country
            // listed in PostalCodeDisabledForCountries hides the postal code. For example, a
            // country in neither list shows the postal code and hides the state, and the empty
            // fallback behaves the same unless a list contains the empty string. Despite their
            // names, the two flags mean "hide this field".
            string countryCode = CustomerProfileViewModel?.Profile?.Address?.Country ?? string.Empty;

            bool isStateloaded = !ResourceUtil.StateProvinceEnabledForCountries.Contains(countryCode);
            bool isPostalCodeLoaded = ResourceUtil.PostalCodeDisabledForCountries.Contains(countryCode);

            CustomerProfileView.StateProvinceFieldLayout.Visibility = isStateloaded ? ViewStates.Gone : ViewStates.Visible;
            CustomerProfileView.PostalCodeFieldLayout.Visibility = isPostalCodeLoaded ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void InvokeActionOnMainThread(Action action)
        {
            // When the fragment has no activity, the action is dropped without running.
            Activity?.RunOnUiThread(action);
        }

        #region IBaseProfileViewManager

        public virtual void OnError(object sender, Exception error)
        {
            // The sender and the exception are ignored; every failure shows the same generic
            // profile error.
            InvokeActionOnMainThread(() =>
            {
                AlertUtil.ShowErrorMessage(this, Style.Resource.ProfileError);
            });
        }

        public virtual void IsBusy(object sender, bool isBusy) =>
            InvokeActionOnMainThread(() =>
            {
                SwipeRefresh.Refreshing = isBusy;
            });

        #endregion

        #region ICustomerProfileViewManager

        /// <summary>
        /// The country list is requested on every call, but the state list only when the profile
        /// has a country code. The bind and visibility update run on the UI thread once the profile
        /// is in the view model.
        /// </summary>
        public virtual void OnCustomerProfileReceived(UserProfile userProfile)
        {
            CountryStateService.GetCountryData();
            
            string countryCode = userProfile?.Address?.Country;
            
            if (!string.IsNullOrEmpty(countryCode))
            {
                CountryStateService.GetStateData(countryCode);
            }

            InvokeActionOnMainThread(() =>
            {
                CustomerProfileView.Bind(CustomerProfileViewModel);
                UpdateCountryDependentUi();
            });
        }

        #endregion

        #region ISocialProfileViewManager

        public virtual void OnSocialProfileReceived(SocialProfile socialProfile)
        {
            GetProfilePhoto();

            InvokeActionOnMainThread(() =>
            {
                SocialProfileView.Bind(SocialProfileViewModel);
            });
        }

        #endregion

        #region ICountryStateDataHandler

        public virtual void OnCountryDataReceived(IList<Country> countryList, IDictionary<string, Country> countryMap)
        {
            // The stored code is shown as the matching country's name, or as the raw code when no
            // match is found. With no code at all, the field is set to that null or empty value.
            string countryCode = CustomerProfileViewModel?.Profile?.Address?.Country;
            
            if (!string.IsNullOrEmpty(countryCode))
            {
                Country country = CountryStateDataUtil.GetCountry(countryCode, countryList);
                countryCode = country != null ? country.Name : countryCode;
            }

            InvokeActionOnMainThread(() =>
            {
                CustomerProfileView.CountryField.Text = countryCode;
            });
        }

        public virtual void OnStateProvinceDataReceivedForCountry(string countryCode, IList<StateProvince> stateProvinceList)
        {
            // Drops state lists fetched for a different country than the profile now holds. For
            // example, if the profile changes from one country to another before the first
            // country's states arrive, that list is ignored. Two null values count as equal and
            // pass this check.
            if (!Equals(CustomerProfileViewModel?.Profile?.Address?.Country, countryCode))
            {
                return;
            }

            // As with the country, the field shows the state's name when it is found in the list
            // and the raw code otherwise.
            string stateProvinceCode = CustomerProfileViewModel?.Profile?.Address?.StateProvinceCode;

            if (!string.IsNullOrEmpty(stateProvinceCode))
            {
                StateProvince stateProvince = CountryStateDataUtil.GetState(stateProvinceCode, stateProvinceList);
                stateProvinceCode = stateProvince != null ? stateProvince.Name : stateProvinceCode;
            }

            InvokeActionOnMainThread(() =>
            {
                CustomerProfileView.StateProvinceField.Text = stateProvinceCode;
            });
        }

        /// <summary>
        /// Lookup failures are ignored, and the affected field keeps whatever text it had.
        /// </summary>
        public virtual void OnCountryDataError(Exception error)
        {
        }

        public virtual void OnStateProvinceDataError(Exception error)
        {
        }

        #endregion

        #region IUserProfilePhotoEditViewmanager

        public virtual void GetProfilePhoto(string photoFilename = null)
        {
            // With no filename given, the social profile's AvatarUrl is used, and the result
            // passes through GetUserPhotoUrl. ??= only replaces null, so an empty AvatarUrl is
            // passed on as empty. When the resulting URL is blank, nothing is loaded and the view
            // keeps its current image.
            photoFilename ??= SocialProfileViewModel?.Profile?.AvatarUrl;
            photoFilename = ProfilePhotoViewModel.GetUserPhotoUrl(photoFilename);

            if (!string.IsNullOrWhiteSpace(photoFilename))
            {
                InvokeActionOnMainThread(() => {
                    ImageService.Instance.LoadUrl(photoFilename)
                    .Into(UserPhotoView);
                });
            }
        }

        public virtual void OnProfilePhotoUploadProgress(int uploadPercent)
        {
            InvokeActionOnMainThread(() =>
            {
                // The bar animates toward nonzero percentages and jumps when reset to 0. It is
                // made visible on the first progress report and hidden again after an upload or an
                // error.
                EditUserPhotoProgressbar.SetProgress(uploadPercent, uploadPercent != 0);
                
                if (EditUserPhotoProgressbar.Visibility == ViewStates.Gone)
                {
                    EditUserPhotoProgressbar.Visibility = ViewStates.Visible;
                }
            });
        }

        public virtual void OnProfilePhotoUploaded(string photoFilename)
        {
            // Hiding the bar is queued on the UI thread. The avatar is updated at once, so the
            // following GetProfilePhoto loads the new filename. This assumes
            // SocialProfileViewModel.Profile is not null.
            InvokeActionOnMainThread(() => HideProgressbar());

            SocialProfileViewModel.Profile.AvatarUrl = photoFilename;

            GetProfilePhoto();
            TriggerOnProfileUpdated();
        }

        public virtual void OnProfilePhotoDeleted(bool deletionSuccesful)
        {
            // On success the avatar is cleared to an empty string and the image view is emptied.
            // On failure the profile stays unchanged and only an error is shown.
            if (deletionSuccesful)
            {
                SocialProfileViewModel.Profile.AvatarUrl = string.Empty;

                InvokeActionOnMainThread(() =>
                {
                    UserPhotoView.SetImageDrawable(null);
                });

                TriggerOnProfileUpdated();
            }
            else
            {
                InvokeActionOnMainThread(() =>
                {
                    AlertUtil.ShowErrorMessage(this, Style.Resource.ProfilePhotoUpdateError);
                });
            }
        }

        public virtual void OnProfilePhotoOperationError(Exception error)
        {
            // Unlike a failed deletion, an operation error also hides the upload progress bar.
            InvokeActionOnMainThread(() =>
            {
                AlertUtil.ShowErrorMessage(this, Style.Resource.ProfilePhotoUpdateError);
                HideProgressbar();
            });
        }

        protected virtual void HideProgressbar()
        {
            EditUserPhotoProgressbar.Visibility = ViewStates.Gone;
        }

        #endregion

        #region IAndroidImageLoader

        public virtual void OnImageSelected(Android.Net.Uri uri, Android.Graphics.Bitmap bitmap)
        {
            // A null bitmap is ignored without any message. Otherwise the bitmap is converted to a
            // Splat bitmap, and the upload is started only if that conversion succeeds.
            if (bitmap == null)
            {
                return;
            }

            Splat.IBitmap cacheBitmap = bitmap.FromNative();

            if (cacheBitmap != null)
            {
                ProfilePhotoViewModel.UpdateProfilePhoto(cacheBitmap);
            }
        }

        public virtual void OnImageError(Exception ex)
        {
            // Image loading errors go to the base class's error dialog, not to AlertUtil as the
            // profile errors do.
            ShowErrorDialog(ex);
        }

        #endregion

        #region Action Handler

        /// <summary>
        /// Left empty here, so this action does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void OnManageHandicapIndexAction()
        {
        }

        #endregion
    }
}
