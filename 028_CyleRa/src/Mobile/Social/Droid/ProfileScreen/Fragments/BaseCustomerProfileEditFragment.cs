/*
 * Base Android fragment for viewing and editing a customer profile, built around one view model,
 * one country/state lookup service and one inflated editing view. OnCreate builds the view model
 * and the lookup service, SetupContentView inflates the editing view and registers this fragment
 * as its value provider, change handler and action handler, and OnViewCreated applies the editing
 * mode before initializing the view model. When a profile arrives, country data is requested, then
 * state data for the profile's country, and the fields and spinners are filled on the UI thread.
 * Each user edit writes into EditViewModel.Profile and marks unsaved changes; saving calls
 * UpdateProfile, and its result callbacks are marshalled back to the UI thread.
 */
using System;
using System.Collections.Generic;

using Android.OS;
using Android.Views;
using Android.Widget;

using CyleRa.Services.CountryStateDataService;

using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.Models.Enumerations;

using CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Views;
using CyleRa.Mobile.Social.Droid.Util;

using _Microsoft.Android.Resource.Designer;

using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments
{
    #pragma warning disable XA4216 // Missing attribute. Users of the registered type might not work properly when using the Android Designer. - WARNING can be ignored for subtypes of registered types
    /// <summary>
    /// Subclasses must supply the validation service, the location lookup service and the
    /// not-authenticated reaction; every other member is virtual and can be overridden.
    /// </summary>
    public abstract class BaseCustomerProfileEditFragment
        : BaseProfileEditFragment, ICustomerProfileEditViewManager,
        ICountryStateDataHandler,
        CustomerProfilePresenter.IValueProvider,
        CustomerProfilePresenter.IValueChangeHandler,
        CustomerProfilePresenter.IProfileActionHandler
    {
        #nullable enable

        // MARK: - Protected Variables
        protected CustomerProfileEditingMode profileEditingMode;

        // MARK: - Public Abstract Functions
        public abstract void OnNotAuthenticated();

        // MARK: - Protected Abstract Properties
        protected abstract CustomerProfileValidationService ValidationService { get; }

        // MARK: - Protected Abstract Properties
        protected abstract ILocationLookupService LocationLookupService { get; }

        // MARK: - Protected Properties
        protected CustomerProfileEditingView EditingView { get; set; }
        /// <summary>
        /// Created in OnCreate; nearly every callback below dereferences it, so they assume
        /// OnCreate has already run.
        /// </summary>
        protected CustomerProfileEditViewModel EditViewModel { get; set; }
        /// <summary>
        /// Owns the country to state/province workflow and reports results through the
        /// ICountryStateDataHandler methods of this fragment.
        /// </summary>
        protected CountryStateDataService CountryStateService { get; set; }

        // MARK: - Public Properties
        public CustomerProfileEditingMode ProfileEditingMode
        {
            // Reads the backing field, so a mode set before the view exists is kept and applied
            // later.
            get => profileEditingMode;

            set
            {
                // Store first, because UpdateEditingViewMode reads the mode back through this
                // property.
                profileEditingMode = value;
                UpdateEditingViewMode();
            }
        }

        // MARK: - IFragment Implementation
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Init the edit view model
            EditViewModel = CreateCustomerProfileEditViewModel();

            // Init the CountryStateDataService
            CountryStateService = new CountryStateDataService(this, LocationLookupService);
            // Set after construction so the configured priority countries are known before any
            // country data is requested.
            CountryStateService.FirstCountries = ResourceUtil.FirstCountries;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Re-applies the mode now that the view hierarchy exists; a mode set earlier reached a
            // null EditingView and changed nothing on screen.
            UpdateEditingViewMode();
            EditViewModel.Initialize();
        }

        protected virtual CustomerProfileEditViewModel CreateCustomerProfileEditViewModel()
        {
            // Passes this fragment as the view manager so the view model can call back into it;
            // override to supply a customised view model.
            return new CustomerProfileEditViewModel(this, profileValidationService: ValidationService);
        }

        protected override void SetupNavigationBar(View view, ViewGroup container)
        {
            base.SetupNavigationBar(view, container);

            // Set title to view you are leaving
            Toolbar.Title = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.AccountInformation;
        }

        protected override void SetupContentView(View view, ViewGroup container)
        {
            var layoutInflater = LayoutInflater.FromContext(Context);

            // Full width, natural height and zero weight, so the editing view takes no spare space
            // in the content layout.
            var layoutParams = new LinearLayout.LayoutParams(
                LinearLayout.LayoutParams.MatchParent,
                LinearLayout.LayoutParams.WrapContent, 0);

            // Inflated with attachToRoot false so the view itself is returned, cast and added to
            // ContentView by hand below.
            EditingView = (CustomerProfileEditingView) layoutInflater.Inflate(
                _Microsoft.Android.Resource.Designer.Resource.Layout.layout_profile_customer_editing_view, container, false);
            
            // All three roles point at this fragment, which is how user input reaches the
            // IValueChangeHandler and IProfileActionHandler methods further down.
            EditingView.ValueProvider = this;
            EditingView.ValueChangeHandler = this;
            EditingView.ActionHandler = this;
            EditingView.LayoutParameters = layoutParams;
            ((ViewGroup)ContentView).AddView(EditingView);

            // Converts 20 dip to pixels for the current display so the padding looks the same size
            // on every screen density.
            var padding = DisplayMetricsUtil.DipToPx(Resources, 20);
            ContentView.SetPadding(padding, padding, padding, padding);
        }

        protected virtual void UpdateEditingViewMode()
        {
            // Null-conditional because the setter can run before SetupContentView has created the
            // view.
            EditingView?.SetEditingMode(ProfileEditingMode);
        }

        protected override void OnSaveEvent(object sender, EventArgs e)
        {
            EditViewModel.UpdateProfile();
        }

        // MARK: - ICustomerProfileViewManager implementation
        public virtual void InvokeActionOnMainThread(Action action)
        {
            // When the fragment has no Activity the action is skipped silently, so UI updates
            // requested after detaching are lost rather than failing.
            Activity?.RunOnUiThread(action);
        }

        public virtual void OnError(object sender, Exception error)
        {
            InvokeActionOnMainThread(() =>
            {
                // Shows one generic update error message; the exception itself is not displayed.
                AlertUtil.ShowErrorMessage(this, CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.ProfileUpdateError, null, null);
            });
        }

        public virtual void IsBusy(object sender, bool isBusy) => InvokeActionOnMainThread(() =>
        {
            // Drives the swipe-refresh spinner as the busy indicator.
            SwipeRefresh.Refreshing = isBusy;
        });

        /// <summary>
        /// Requests country data before state data, and state data only when the profile has a
        /// non-empty country code; both answers arrive later through OnCountryDataReceived and
        /// OnStateProvinceDataReceivedForCountry.
        /// </summary>
        public virtual void OnCustomerProfileReceived(Cylera.Mobile.Services.Authentication.Models.UserProfile userProfile)
        {
            // Get Country data (workflow is get country -> state province)
            CountryStateService.GetCountryData();

            // Get State data
            var countryCode = userProfile?.Address?.Country;
            if (!string.IsNullOrEmpty(countryCode))
            {
                CountryStateService.GetStateData(countryCode);
            }

            // Must be invoked on main thread
            InvokeActionOnMainThread(() =>
            {
                // Binding runs inside IgnoreTextChanges so filling the fields from the profile is
                // kept apart from typed edits and OnFieldChanged.
                EditingView.IgnoreTextChanges(() =>
                {
                    ViewBindingHelper.Bind(EditingView, EditViewModel);
                });

                // Data is set before the selection, because the selection index refers to the
                // adapter's current list.
                EditingView.IgnoreSpinnerChanges(EditingView.GenderSpinner, () =>
                {
                    SetGenderSpinnerData();
                    UpdateGenderSpinner();
                });

                // Runs before the possible switch to EDIT below, and only changes visibility when
                // the mode is already EDIT.
                UpdateCountryDependentUi();

                // A profile lacking required fields is opened straight into EDIT; the property
                // setter then updates the view's mode.
                if (EditViewModel.IsMissingRequiredFields)
                {
                    ProfileEditingMode = CustomerProfileEditingMode.EDIT;
                }
            });
        }

        public virtual void OnCustomerProfileUpdateSuccess()
        {
            // Must be invoked on main thread
            InvokeActionOnMainThread(() =>
            {
                OnSaveOperationSuccess();
            });
        }

        public virtual void OnCustomerProfileUpdateFailed(string message, IList<UserProfileField> errors)
        {
            // Must be invoked on main thread
            InvokeActionOnMainThread(() =>
            {
                // Builds the text from the per-field errors only; the server message parameter is
                // not used.
                var displayMessage = ErrorMessageUtil.GetErrorDetails(errors);
                AlertUtil.ShowErrorMessage(this, displayMessage, null, null);
            });
        }

        public virtual void OnCustomerProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors)
        {
            // Must be invoked on main thread
            InvokeActionOnMainThread(() =>
            {
                // Combines the validation messages with the failing fields into a single alert.
                var displayMessage = ErrorMessageUtil.GetErrorDetails(messages, errors);
                AlertUtil.ShowErrorMessage(this, displayMessage, null, null);
            });
        }

        public virtual bool ValidHandicap()
        {
            // With no editing view or no handicap view there is nothing to validate, so the
            // handicap counts as valid.
            return EditingView?.HandicapView?.IsValid ?? true;
        }

        // MARK: - ICountryStateDataHandler implementation
        public virtual void OnCountryDataReceived(IList<Country> countryList, IDictionary<string, Country> countryMap)
        {
            InvokeActionOnMainThread(() =>
            {
                // Spinner changes are suppressed while the list is replaced and the stored country
                // reselected, so loading data is not handled like a user picking a country.
                EditingView.IgnoreSpinnerChanges(EditingView.CountrySpinner, () =>
                {
                    SetCountrySpinnerData(countryList);
                    UpdateCountrySpinner();
                });
            });
        }

        /// <summary>
        /// Uses object.Equals, so two null codes match; a state list for a country the user has
        /// since left, for example one arriving late after a country change, is dropped.
        /// </summary>
        public virtual void OnStateProvinceDataReceivedForCountry(string countryCode, IList<StateProvince> stateProvinceList)
        {
            // Only handle state/province if it is for the country set in the person profile
            if (!Equals(EditViewModel?.Profile?.Address?.Country, countryCode))
            {
                return;
            }

            InvokeActionOnMainThread(() =>
            {
                EditingView.IgnoreSpinnerChanges(EditingView.StateSpinner, () =>
                {
                    SetStateSpinnerData(stateProvinceList);
                    UpdateStateProvinceSpinner();
                });
            });
        }

        /// <summary>
        /// Lookup errors are ignored here; the spinner keeps whatever data it already had.
        /// </summary>
        public virtual void OnCountryDataError(Exception error) { }

        public virtual void OnStateProvinceDataError(Exception error) { }

        // MARK: - Support Functions
        protected virtual void SetGenderSpinnerData()
        {
            EditingView.GenderAdapter.Data = ResourceUtil.GendersList;
            EditingView.GenderAdapter.NotifyDataSetChanged();
        }

        protected virtual void UpdateGenderSpinner()
        {
            var selectedGenderIndex = EditViewModel?.Profile?.Gender;
            if (selectedGenderIndex != null)
            {
                // The Gender value is cast to an int and used as the spinner position, so the
                // order of ResourceUtil.GendersList must follow the enum's numeric values; value 1
                // selects the second entry.
                EditingView.GenderSpinner.SetSelection((int)selectedGenderIndex);
            }
        }

        protected virtual void SetCountrySpinnerData(IList<Country> countryList)
        {
            EditingView.CountryAdapter.Data = countryList;
            EditingView.CountryAdapter.NotifyDataSetChanged();
        }

        protected virtual void SetStateSpinnerData(IList<StateProvince> stateProvinceList)
        {
            EditingView.StateAdapter.Data = stateProvinceList;
            EditingView.StateAdapter.NotifyDataSetChanged();
        }

        protected virtual void UpdateCountryDependentUi()
        {
            // An empty string stands for no country, so the checks below treat it like any
            // unlisted code.
            var selectedCountryId = EditViewModel?.Profile?.Address?.Country ?? string.Empty;

            // Outside EDIT mode the state spinner and postal field keep their current visibility.
            if (ProfileEditingMode == CustomerProfileEditingMode.EDIT)
            {
                // State/province is an opt-in list: any country not in it, including no country,
                // hides the spinner.
                var hideStateProvinceSpinner = !ResourceUtil.StateProvinceEnabledForCountries.Contains(selectedCountryId);
                // Postal code is the reverse, an opt-out list: the field is hidden only for
                // countries listed here.
                var hidePostalField = ResourceUtil.PostalCodeDisabledForCountries.Contains(selectedCountryId);

                EditingView.StateSpinner.Visibility = hideStateProvinceSpinner ? ViewStates.Gone : ViewStates.Visible;
                EditingView.PostalCodeFieldLayout.Visibility = hidePostalField ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        protected virtual void UpdateCountrySpinner()
        {
            var countryCode = EditViewModel?.Profile?.Address?.Country;
            if (!string.IsNullOrEmpty(countryCode))
            {
                var index =
                    CountryStateDataUtil.GetIndexOfCountry(countryCode, EditingView.CountryAdapter.Data) ?? 0;
                EditingView.CountryAdapter.SelectItemAtIndex(EditingView.CountrySpinner, index);
            }
        }

        protected virtual void UpdateStateProvinceSpinner()
        {
            var code = EditViewModel?.Profile?.Address?.StateProvinceCode;
            if (!string.IsNullOrEmpty(code))
            {
                var index =
                    CountryStateDataUtil.GetIndexOfState(code, EditingView.StateAdapter.Data) ?? 0;
                EditingView.StateAdapter.SelectItemAtIndex(EditingView.StateSpinner, index);
            }
        }

        // MARK: - CustomerProfilePresenter.IValueProvider implementation
        public virtual Gender? Gender =>  EditViewModel?.Profile?.Gender;
        /// <summary>
        /// Read-only projections of the profile; each yields null while the view model, profile or
        /// address is missing.
        /// </summary>
        public virtual DateTime? DateOfBirth =>  EditViewModel?.Profile?.DateOfBirth;
        public virtual string CountryCode => EditViewModel?.Profile?.Address?.Country;
        public virtual string StateProvinceCode => EditViewModel?.Profile?.Address?.StateProvinceCode;

        // MARK: - CustomerProfilePresenter.IValueChangeHandler implementation
        public virtual void OnFieldChanged(UserProfileField field, string value)
        {
            // Every field except the name, phone and username ones writes to Address. The whole
            // change is ignored when it targets a null address, which also means nothing is flagged
            // as unsaved.
            if ((EditViewModel.Profile == null) ||
                ((EditViewModel.Profile.Address == null) &&
                 field is not (UserProfileField.FirstName or UserProfileField.LastName
                     or UserProfileField.PhoneNumber or UserProfileField.Username)))
            {
                return;
            }

            // Only the seven fields below are written; any other field reaching this method writes
            // nothing but still marks the profile as changed.
            switch (field)
            {
                case UserProfileField.FirstName:
                    EditViewModel.Profile.FirstName = value;
                    break;

                case UserProfileField.LastName:
                    EditViewModel.Profile.LastName = value;
                    break;

                case UserProfileField.PhoneNumber:
                    EditViewModel.Profile.PhoneNumber = value;
                    break;

                case UserProfileField.Username:
                    EditViewModel.Profile.Username = value;
                    break;

                case UserProfileField.AddressLine1:
                    EditViewModel.Profile.Address.Line1 = value;
                    break;

                case UserProfileField.City:
                    EditViewModel.Profile.Address.City = value;
                    break;

                case UserProfileField.PostalCode:
                    EditViewModel.Profile.Address.PostalCode = value;
                    break;
            }

            SetHasUnsavedChanges(true);
        }

        public virtual void OnGenderChanged(Gender gender)
        {
            if (EditViewModel.Profile == null)
            {
                return;
            }

            EditViewModel.Profile.Gender = gender;
            // The handicap view is told about the gender change after the new gender is stored, so
            // it can read the new value.
            EditingView.HandicapView?.GenderUpdated();
            SetHasUnsavedChanges(true);
        }

        public virtual void OnDateOfBirthChanged(DateTime dateOfBirth)
        {
            if (EditViewModel.Profile == null)
            {
                return;
            }

            EditViewModel.Profile.DateOfBirth = dateOfBirth;
            // The field shows the view model's DateOfBirth text rather than the raw DateTime, so
            // display formatting stays in one place.
            EditingView.DateOfBirthField.Text = EditViewModel.DateOfBirth;
            SetHasUnsavedChanges(true);
        }

        public virtual void OnCountryChanged(Country country)
        {
            if (EditViewModel.Profile?.Address == null)
            {
                return;
            }

            // A null country gives a null code, which clears the stored country.
            var countryCode = country?.Code;

            EditViewModel.Profile.Address.Country = countryCode;

            // Visibility is recomputed against the newly stored country before the state list is
            // reset.
            UpdateCountryDependentUi();

            // Clears the old country's states and the stored state code, since a state from the
            // previous country is no longer valid.
            SetStateSpinnerData(null);
            OnStateProvinceChanged(null);

            // The reply is accepted only while it still matches the stored country, because
            // OnStateProvinceDataReceivedForCountry checks the country code.
            CountryStateService?.GetStateData(countryCode);
            SetHasUnsavedChanges(true);
        }

        public virtual void OnStateProvinceChanged(StateProvince stateProvince)
        {
            if (EditViewModel.Profile?.Address == null)
            {
                return;
            }

            // A null state/province clears the stored code.
            EditViewModel.Profile.Address.StateProvinceCode = stateProvince?.Code;
            SetHasUnsavedChanges(true);
        }

        public virtual void OnGolfHandicapChanged(float? value)
        {
            // A cleared handicap is stored as 0 rather than null.
            if (value == null)
            {
                EditViewModel.Profile.ManualHandicap = 0;
            }
            else
            {
                EditViewModel.Profile.ManualHandicap = value;
            }
            SetHasUnsavedChanges(true);
        }

        // MARK: - CustomerProfilePresenter.IProfileActionHandler implementation
        public virtual void OnManageHandicapIndexAction() { /* Do nothing. Handled on parent pages. */ }

    }
}
