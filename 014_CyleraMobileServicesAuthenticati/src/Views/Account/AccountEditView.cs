/*
 * Drives an Android account-editing screen: it inflates the form, binds text fields, spinners, a
 * date picker and a handicap slider, and copies each user edit into the view model's UserProfile
 * while marking the form as changed. The view model and a CountryStateDataService call back into
 * this fragment through the manager and handler interfaces, delivering the loaded profile, country
 * and state lists, busy state and save results. Those callbacks can arrive off the UI thread, so
 * each one marshals its UI work through ActivityUtil.RunActionOnUiThread. When the code itself
 * writes to a control, a flag is set first, so the change handlers do not treat it as a user edit.
 * Subclasses supply the validation and location services and can override the dismissal and error
 * behaviour.
 */
using System;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Android.Widget;
using Java.Interop;
using Google.Android.Material.TextField;
using CyleRa.Mobile.Models.Enumerations;
using Cylera.Mobile.Services.Authentication.Droid.Utils;
using CyleRa.Services.CountryStateDataService;
using Cylera.Mobile.Services.Common.Managers;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using Cylera.Mobile.Services.Common.Droid.Util;
using CyleRa.Mobile.GeoData.Model;
using AndroidX.Activity;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.SwipeRefreshLayout;
using CyleRa.Mobile.AppStyle.Droid;
using Android.Util;
using Android.Content;
using CyleRa.Mobile.Validation.Data;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.Account
{
    /// <summary>
    /// Abstract base fragment that serves as the view manager for AccountEditViewModel and as the
    /// data handler for CountryStateDataService. OnCreate builds both with this instance, and
    /// OnViewCreated finds and wires every control before the view model is initialized.
    /// </summary>
    public abstract class AccountEditView : Fragment, 
        IAccountEditViewManager,
        IAccountReadOnlyViewManager,
        IBaseViewManager,
        ICountryStateDataHandler
    {
        /// <summary>
        /// Backing field for EditingMode. It starts as Default, so the full form is shown unless a
        /// caller switches the mode.
        /// </summary>
        private AccountEditingMode _editingMode = AccountEditingMode.Default;
        /// <summary>
        /// Keyed by spinner view Id. A true entry means the next ItemSelected event for that
        /// spinner came from code and must be skipped. The entry is removed when that event reads
        /// it.
        /// </summary>
        private IDictionary<int, bool> _ignoreSpinnerChanges = new Dictionary<int, bool>();

        public const int CourseGPSModeRequestCode = 1;
        public const string CourseGPSModeKey = "CourseGPSModeKey";

        /// <summary>
        /// Stays false until SetupTextFields has found every control. UpdateEditingViewMode checks
        /// it, so an EditingMode set before the view exists touches no null fields.
        /// </summary>
        private bool viewLoaded = false;
        /// <summary>
        /// Raised only while IgnoreTextChanges runs its action. It lets the code fill text fields
        /// without marking the form as changed.
        /// </summary>
        private bool _ignoreTextChanges = false;

        /// <summary>
        /// The three adapters are created once by their Get methods. OnSpinnerItemSelected compares
        /// adapter references to tell which spinner fired, so each spinner must be given these
        /// exact instances.
        /// </summary>
        private GenderAdapter? genderAdapter = null;
        private CountryAdapter? countryAdapter = null;
        private StateProvinceAdapter? stateProvinceAdapter = null;

        /// <summary>
        /// Only the first state/province list is treated as a programmatic restore of the saved
        /// selection. Later lists, for example after a country change, are not guarded.
        /// </summary>
        private bool isInitialStateProvinceLoad = true;

        // Supplied/filled in by extending class
        public abstract void OnNotAuthenticated();
        /// <summary>
        /// Used to build the view model and to turn validation results into the text of error
        /// messages.
        /// </summary>
        protected abstract AccountValidationService AccountValidationService { get; }
        protected abstract ILocationLookupService LocationLookupService { get; }

        // Controls
        protected SwipeRefreshLayout? LoadingIndicator { get; private set; }
        protected Button? UpdateProfileButton { get; private set; }
        protected EditText? FirstNameField { get; private set; }
        protected EditText? LastNameField { get; private set; }
        protected EditText? EmailAddressField { get; private set; }
        protected EditText? PhoneNumberField { get; private set; }
        protected EditText? DateOfBirthField { get; private set; }
        protected EditText? UsernameField { get; private set; }
        protected EditText? AddressLine1Field { get; private set; }
        protected EditText? CityField { get; private set; }
        protected EditText? PostalCodeField { get; private set; }
        protected TextInputLayout? FirstNameFieldLayout { get; private set; }
        protected TextInputLayout? LastNameFieldLayout { get; private set; }
        protected TextInputLayout? EmailAddressFieldLayout { get; private set; }
        protected TextInputLayout? PhoneNumberFieldLayout { get; private set; }
        protected TextInputLayout? DateOfBirthFieldLayout { get; private set; }
        protected TextInputLayout? UsernameFieldLayout { get; private set; }
        protected TextInputLayout? AddressLine1FieldLayout { get; private set; }
        protected TextInputLayout? CityFieldLayout { get; private set; }
        protected TextInputLayout? PostalCodeFieldLayout { get; private set; }
        protected Spinner? GenderSpinner { get; private set; }
        protected Spinner? CountrySpinner { get; private set; }
        protected Spinner? StateProvinceSpinner { get; private set; }
        protected HandicapSliderView? HandicapSliderView { get; private set; }
        protected LinearLayout? HandicapContainerView { get; private set; }

        // Logic/Data
        public AccountEditViewModel? ViewModel { get; private set; }
        public CountryStateDataService? CountryStateService { get; private set; }
        public AccountEditingMode EditingMode // For updating UI only. No way for the user to update this field
        {
            get
            {
                return this._editingMode;
            }
            set
            {
                // The guard skips the relayout when the same mode is assigned again. A real change
                // redraws visibility and the focus order right away, once the view is loaded.
                if (value != this._editingMode)
                {
                    this._editingMode = value;
                    UpdateEditingViewMode();
                }
            }
        }
        /// <summary>
        /// Fallback slider value when the loaded profile has no handicap. If this is also null, the
        /// slider is set to 0.
        /// </summary>
        public float? DefaultHandicap { get; set; }
        /// <summary>
        /// Set only through SetHasUnsavedChanges, which also enables or disables the update button
        /// to match.
        /// </summary>
        public bool HasUnsavedChanges { get; private set; }

        /// <summary>
        /// When true, a successful save calls DismissView. Subclasses can return false to keep the
        /// screen open after saving.
        /// </summary>
        protected virtual bool ClosesOnSuccessfulSave => true;

        /**
         * LIFECYCLE
         */
        public override void OnCreate(Bundle? savedInstanceState)
        {
            // The localizer is assigned only when none exists, before any resource strings are
            // read.
            Authentication.Resources.localizer ??= new AndroidLocalizer();
            base.OnCreate(savedInstanceState);
            // The view model gets this fragment as its manager, so its results come back through
            // the IAccountEditViewManager methods below.
            ViewModel = new AccountEditViewModel(this, this.AccountValidationService);

            var locationService = this.LocationLookupService;
            CountryStateService = new CountryStateDataService(this, locationService);
            // The preferred countries are copied into a new list before being handed to the
            // service.
            this.CountryStateService.FirstCountries = new List<String>(AuthenticationModuleResource.FirstCountries);
        }

        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_account_edit, container, false);
        }

        public override void OnViewCreated(View view, Bundle? savedInstanceState)
        {
            // The swipe layout serves only as a busy spinner. Disabling it blocks pull-to-refresh,
            // while IsBusy can still show the refreshing animation.
            LoadingIndicator = view.FindViewById<SwipeRefreshLayout>(Resource.Id.accountEditSwipeRefresh);
            SwipeRefreshUtil.SetSwipeRefreshColors(LoadingIndicator);
            this.LoadingIndicator.Enabled = false;

            UpdateProfileButton = view.FindViewById<Button>(Resource.Id.updateProfileButton);
            // A tap only asks the view model to save. The outcome arrives later through
            // OnUserProfileUpdateSuccess, OnUserProfileUpdateFailed or
            // OnUserProfileValidationFailed.
            this.UpdateProfileButton.Click += (sender, e) =>
            {
                this.ViewModel.UpdateUserProfile();
            };

            // Order matters here. The controls must exist and viewLoaded must be true before
            // UpdateEditingViewMode runs. The button starts disabled. Initialize runs last, so
            // profile callbacks find every control ready.
            SetupToolbar(view);
            SetupTextFields(view);
            SetupHandicapView(view);
            UpdateEditingViewMode();
            SetHasUnsavedChanges(false);
            this.ViewModel.Initialize();
        }

        /**
         * Setup 
         */
        private void SetupToolbar(View view)
        {
            // The toolbar is optional in the layout. Without it, no action bar is set up.
            var toolbar = view.FindViewById<Toolbar>(Resource.Id.toolbar);
            if (toolbar != null)
            {
                var activity = this.Activity as AppCompatActivity;
                activity.SetSupportActionBar(toolbar);
                activity.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                activity.SupportActionBar.SetHomeButtonEnabled(true);
                // The toolbar's up arrow goes through the activity's back dispatcher, the same
                // path as the system back button.
                toolbar.NavigationClick += (object sender, Toolbar.NavigationClickEventArgs e) =>
                {
                    activity.OnBackPressedDispatcher.OnBackPressed();
                };
            }
        }

        private void SetupTextFields(View view)
        {
            // The adapters are created before the spinners are looked up. Their instances are
            // later used to tell the spinners apart in OnSpinnerItemSelected.
            GetGenderAdapter();
            GetCountryAdapter();
            GetStateProvinceAdapter();

            this.FirstNameField = view.FindViewById<EditText>(Resource.Id.firstNameField);
            this.LastNameField = view.FindViewById<EditText>(Resource.Id.lastNameField);
            this.EmailAddressField = view.FindViewById<EditText>(Resource.Id.emailAddressField);
            this.PhoneNumberField = view.FindViewById<EditText>(Resource.Id.phoneNumberField);
            this.DateOfBirthField = view.FindViewById<EditText>(Resource.Id.dateOfBirthField);
            this.UsernameField = view.FindViewById<EditText>(Resource.Id.usernameField);
            this.AddressLine1Field = view.FindViewById<EditText>(Resource.Id.addressLine1Field);
            this.CityField = view.FindViewById<EditText>(Resource.Id.cityField);
            this.PostalCodeField = view.FindViewById<EditText>(Resource.Id.postalCodeField);

            this.FirstNameFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.firstNameFieldLayout);
            this.LastNameFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.lastNameFieldLayout);
            this.EmailAddressFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.emailAddressFieldLayout);
            this.PhoneNumberFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.phoneNumberFieldLayout);
            this.DateOfBirthFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.dateOfBirthFieldLayout);
            this.UsernameFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.usernameFieldLayout);
            this.AddressLine1FieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.addressLine1FieldLayout);
            this.CityFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.cityFieldLayout);
            this.PostalCodeFieldLayout = view.FindViewById<TextInputLayout>(Resource.Id.postalCodeFieldLayout);

            this.GenderSpinner = view.FindViewById<Spinner>(Resource.Id.genderSpinner);
            this.CountrySpinner = view.FindViewById<Spinner>(Resource.Id.countrySpinner);
            this.StateProvinceSpinner = view.FindViewById<Spinner>(Resource.Id.stateProvinceSpinner);

            this.FirstNameFieldLayout.Hint = AuthenticationModuleResource.FirstName;
            // Each field's Tag holds its AccountDataInput value as an int.
            // OnTextFieldEditingChanged reads it back to decide which profile property gets the
            // text.
            this.FirstNameField.Tag = (int)AccountDataInput.FirstName;
            this.FirstNameField.TextChanged += OnTextFieldEditingChanged;

            this.LastNameFieldLayout.Hint = AuthenticationModuleResource.LastName;
            this.LastNameField.Tag = (int)AccountDataInput.LastName;
            this.LastNameField.TextChanged += OnTextFieldEditingChanged;

            this.EmailAddressFieldLayout.Hint = AuthenticationModuleResource.EmailAddress;
            this.EmailAddressField.Tag = (int)AccountDataInput.EmailAddress;
            this.EmailAddressField.TextChanged += OnTextFieldEditingChanged;

            this.PhoneNumberFieldLayout.Hint = AuthenticationModuleResource.PhoneNumber;
            this.PhoneNumberField.Tag = (int)AccountDataInput.PhoneNumber;
            this.PhoneNumberField.TextChanged += OnTextFieldEditingChanged;

            this.DateOfBirthFieldLayout.Hint = AuthenticationModuleResource.DateOfBirth;
            this.DateOfBirthField.Tag = (int)AccountDataInput.DateOfBirth;
            // Date of birth is not typed. Its field opens a picker instead, and
            // OnDateOfBirthChanged writes the chosen date, so no TextChanged handler is attached
            // here.
            this.DateOfBirthField.Click += (sender, e) =>
            {
                this.ShowDatePickerDialog();
            };

            this.UsernameFieldLayout.Hint = AuthenticationModuleResource.Username;
            this.UsernameField.Tag = (int)AccountDataInput.Username;
            this.UsernameField.TextChanged += OnTextFieldEditingChanged;

            this.AddressLine1FieldLayout.Hint = AuthenticationModuleResource.AddressLine1;
            this.AddressLine1Field.Tag = (int)AccountDataInput.AddressLine1;
            this.AddressLine1Field.TextChanged += OnTextFieldEditingChanged;

            this.CityFieldLayout.Hint = AuthenticationModuleResource.City;
            this.CityField.Tag = (int)AccountDataInput.City;
            this.CityField.TextChanged += OnTextFieldEditingChanged;

            this.PostalCodeFieldLayout.Hint = AuthenticationModuleResource.PostalCode;
            this.PostalCodeField.Tag = (int)AccountDataInput.PostalCode;
            this.PostalCodeField.TextChanged += OnTextFieldEditingChanged;

            this.GenderSpinner.Prompt = AuthenticationModuleResource.Gender;
            // All three spinners share one handler, which tells them apart by their adapters.
            this.GenderSpinner.ItemSelected += OnSpinnerItemSelected;

            this.CountrySpinner.Prompt = AuthenticationModuleResource.Country;
            this.CountrySpinner.ItemSelected += OnSpinnerItemSelected;

            this.StateProvinceSpinner.Prompt = AuthenticationModuleResource.StateOrProvince;
            this.StateProvinceSpinner.ItemSelected += OnSpinnerItemSelected;

            // From here on, UpdateEditingViewMode may touch the controls.
            this.viewLoaded = true;
        }

        private void SetupHandicapView(View view)
        {
            this.HandicapContainerView = view.FindViewById<LinearLayout>(Resource.Id.handicapContainerView);
            // The slider is built around the inflated view. Its OnValueChanged delegate writes
            // every new value into the profile.
            this.HandicapSliderView = new HandicapSliderView(view);
            this.HandicapSliderView.OnValueChanged = OnHandicapValueChanged;
            this.SetHandicapSliderRange();
        }

        private void SetHandicapSliderRange()
        {
            // Without a profile, the default Gender value picks the range. The range is read again
            // whenever the gender changes or a profile arrives.
            Gender gender = this.ViewModel.UserProfile?.Gender ?? default;
            var (handicapMin, handicapMax) = AuthenticationModuleResource.GetHandicapRange(gender);
            this.HandicapSliderView.MinValue = handicapMin;
            this.HandicapSliderView.MaxValue = handicapMax;
        }

        private void UpdateEditingViewMode()
        {
            // An EditingMode set before OnViewCreated only records the mode. OnViewCreated calls
            // this method again to apply it.
            if (!this.viewLoaded)
            {
                return;
            }

            switch (this.EditingMode)
            {
                // GPSScoring mode keeps only the name and gender inputs and the slider, and hides
                // the contact and address fields.
                case AccountEditingMode.GPSScoring:
                    this.PhoneNumberFieldLayout.Visibility = ViewStates.Gone;
                    this.DateOfBirthFieldLayout.Visibility = ViewStates.Gone;
                    this.UsernameFieldLayout.Visibility = ViewStates.Gone;
                    this.AddressLine1FieldLayout.Visibility = ViewStates.Gone;
                    this.CountrySpinner.Visibility = ViewStates.Gone;
                    this.StateProvinceSpinner.Visibility = ViewStates.Gone;
                    this.CityFieldLayout.Visibility = ViewStates.Gone;
                    this.PostalCodeFieldLayout.Visibility = ViewStates.Gone;
                    break;

                // Any other mode shows every field. Per-country hiding of the state spinner and
                // postal code is applied only later, by UpdateCountryDependentUi.
                default:
                    this.PhoneNumberFieldLayout.Visibility = ViewStates.Visible;
                    this.DateOfBirthFieldLayout.Visibility = ViewStates.Visible;
                    this.UsernameFieldLayout.Visibility = ViewStates.Visible;
                    this.AddressLine1FieldLayout.Visibility = ViewStates.Visible;
                    this.CountrySpinner.Visibility = ViewStates.Visible;
                    this.StateProvinceSpinner.Visibility = ViewStates.Visible;
                    this.CityFieldLayout.Visibility = ViewStates.Visible;
                    this.PostalCodeFieldLayout.Visibility = ViewStates.Visible;
                    break;
            }

            this.SetFieldsNextFocusId();
        }

        private void SetFieldsNextFocusId()
        {
            // The focus chain runs FirstName, LastName, Gender, Phone, DateOfBirth, Username,
            // AddressLine1, Country, State, City, PostalCode and then wraps back to FirstName.
            // Only the Gender link depends on the mode.
            this.FirstNameField.NextFocusDownId = this.LastNameField.Id;
            this.LastNameField.NextFocusDownId = this.GenderSpinner.Id;
            this.PhoneNumberField.NextFocusDownId = this.DateOfBirthField.Id;
            this.DateOfBirthField.NextFocusDownId = this.UsernameField.Id;
            this.UsernameField.NextFocusDownId = this.AddressLine1Field.Id;
            this.AddressLine1Field.NextFocusDownId = this.CountrySpinner.Id;
            this.CountrySpinner.NextFocusDownId = this.StateProvinceSpinner.Id;
            this.StateProvinceSpinner.NextFocusDownId = this.CityField.Id;
            this.CityField.NextFocusDownId = this.PostalCodeField.Id;
            this.PostalCodeField.NextFocusDownId = this.FirstNameField.Id;

            switch (this.EditingMode)
            {
                // In GPSScoring mode the following fields are hidden, so focus loops from
                // Gender back to FirstName.
                case AccountEditingMode.GPSScoring: this.GenderSpinner.NextFocusDownId = this.FirstNameField.Id; break;
                default: this.GenderSpinner.NextFocusDownId = this.PhoneNumberField.Id; break;
            }
        }

        private void ShowDatePickerDialog()
        {
            // The picker's MaxDate expects milliseconds since the Unix epoch, so the latest
            // allowed birth date is converted into that span.
            var epoch = new DateTime(1970, 1, 1);
            var epochMs = (long)(AccountEditViewModel.DateOfBirthMax - epoch).TotalMilliseconds;
            var dob = this.ViewModel.UserProfile?.DateOfBirth ?? AccountEditViewModel.DateOfBirthDefault;
            // DatePickerDialog months are zero-based, so the month is reduced by one. A birth date
            // of 15 March 1990 opens the picker at year 1990, month 2, day 15. With no profile
            // date, DateOfBirthDefault is used.
            var dialog = new Android.App.DatePickerDialog(this.Activity, OnDateOfBirthChanged, dob.Year, dob.Month - 1, dob.Day);
            dialog.DatePicker.MaxDate = epochMs;
            dialog.Show();
        }

        private void OnTextFieldEditingChanged(object? sender, EventArgs e)
        {
            // The check comes first, so text written by OnUserProfileReceived neither changes the
            // profile nor enables the update button.
            if (this.ShouldIgnoreTextChanges)
            {
                return;
            }

            var field = sender as EditText;
            var inputField = (AccountDataInput)(int)field.Tag;

            // Edits are dropped until a profile with an address exists, even for fields outside
            // the address, such as the names.
            if (this.ViewModel.UserProfile == null || this.ViewModel.UserProfile.Address == null)
            {
                return;
            }

            // Values are trimmed before they are stored, so "  Ann " is saved as "Ann". Inputs
            // with no case below, such as EmailAddress, change nothing in the profile but still
            // mark the form as changed.
            var val = field.Text.Trim();
            switch (inputField)
            {
                case AccountDataInput.FirstName: this.ViewModel.UserProfile.FirstName = val; break;
                case AccountDataInput.LastName: this.ViewModel.UserProfile.LastName = val; break;
                case AccountDataInput.PhoneNumber: this.ViewModel.UserProfile.PhoneNumber = val; break;
                case AccountDataInput.Username: this.ViewModel.UserProfile.Username = val; break;
                case AccountDataInput.AddressLine1: this.ViewModel.UserProfile.Address.Line1 = val; break;
                case AccountDataInput.City: this.ViewModel.UserProfile.Address.City = val; break;
                case AccountDataInput.PostalCode: this.ViewModel.UserProfile.Address.PostalCode = val; break;
            }
            this.SetHasUnsavedChanges(true);
        }

        private void OnGenderChanged(Gender gender)
        {
            if (this.ViewModel.UserProfile == null)
            {
                return;
            }

            this.ViewModel.UserProfile.Gender = gender;
            // The handicap range depends on gender, so the slider's limits are recomputed right
            // after the new gender is stored.
            this.SetHandicapSliderRange();
            this.SetHasUnsavedChanges(true);
        }

        private void OnDateOfBirthChanged(object? sender, Android.App.DatePickerDialog.DateSetEventArgs e)
        {
            if (this.ViewModel.UserProfile == null)
            {
                return;
            }

            this.ViewModel.UserProfile.DateOfBirth = e.Date;
            // The field shows the view model's formatted DateOfBirth, not the raw date, so it
            // matches the text set when the profile was loaded.
            this.DateOfBirthField.Text = this.ViewModel.DateOfBirth;
            this.SetHasUnsavedChanges(true);
        }

        private void OnCountryChanged(Country country)
        {
            if (this.ViewModel.UserProfile?.Address == null)
            {
                return;
            }

            // A null country gives a null code, which clears the stored country.
            var countryCode = country?.Code;
            this.ViewModel.UserProfile.Address.Country = countryCode;
            // The dependent UI is refreshed after the new code is stored, because it reads the
            // code from the profile. The old state code and adapter are then cleared, since they
            // belong to the previous country, and a state list is requested for the new one.
            this.UpdateCountryDependentUi();
            this.ViewModel.UserProfile.Address.StateProvinceCode = null;
            this.StateProvinceSpinner.Adapter = null;
            this.CountryStateService.GetStateData(countryCode);
            this.SetHasUnsavedChanges(true);
        }

        private void OnStateProvinceChanged(StateProvince stateProvince)
        {
            if (this.ViewModel.UserProfile?.Address == null)
            {
                return;
            }

            // A null item stores a null code. There is no check that the code belongs to the
            // current country's list.
            this.ViewModel.UserProfile.Address.StateProvinceCode = stateProvince?.Code;
            this.SetHasUnsavedChanges(true);
        }

        private void OnHandicapValueChanged(float value)
        {
            if (this.ViewModel.UserProfile == null)
            {
                return;
            }

            this.ViewModel.UserProfile.Handicap = value;
            this.SetHasUnsavedChanges(true);
        }

        /// <summary>
        /// This is the single place where the flag and the update button's enabled state are
        /// changed together, so they cannot get out of step.
        /// </summary>
        protected void SetHasUnsavedChanges(bool hasUnsavedChanges)
        {
            this.HasUnsavedChanges = hasUnsavedChanges;
            this.UpdateProfileButton.Enabled = hasUnsavedChanges;
        }

        protected virtual void DismissView()
        {
            // The default closes the whole host activity. Subclasses that show this fragment
            // differently can override it.
            this.Activity?.Finish();
        }

        private bool ShouldIgnoreTextChanges => this._ignoreTextChanges;
        /// <summary>
        /// Sets the flag only for the length of the action, so the TextChanged events raised inside
        /// it are ignored by OnTextFieldEditingChanged.
        /// </summary>
        private void IgnoreTextChanges(Action action)
        {
            this._ignoreTextChanges = true;
            action?.Invoke();
            this._ignoreTextChanges = false;
        }

        /// <summary>
        /// Reading the flag also removes it, so each ignore request swallows exactly one
        /// ItemSelected event. A spinner with no entry gives false.
        /// </summary>
        private bool ShouldIgnoreSpinnerChanges(Spinner spinner)
        {
            this._ignoreSpinnerChanges.Remove(spinner.Id, out bool shouldIgnore);
            return shouldIgnore;
        }
        /// <summary>
        /// The flag is set before the action runs. It stays set until the spinner's next
        /// ItemSelected event reads it, not until the action returns.
        /// </summary>
        private void IgnoreSpinnerChanges(Spinner spinner, Action action)
        {
            this._ignoreSpinnerChanges[spinner.Id] = true;
            action?.Invoke();
        }

        /**
         * BEGIN: IAccountEditViewManager
         */
        public virtual void OnInitialized()
        {

        }

        /// <summary>
        /// The exception details are not shown. The user always sees the generic error string on
        /// the UI thread.
        /// </summary>
        public virtual void OnError(Exception ex)
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                var message = this.Activity.GetString(Resource.String.general_error_message);
                this.ShowErrorMessage(message);
            });
        }

        public virtual void OnUserProfileReceived(UserProfile userProfile)
        {
            // Country data is requested on every profile load. State data is requested only when
            // the profile already has a country, so the saved state can be selected once its list
            // arrives.
            this.CountryStateService.GetCountryData();

            string countryCode = userProfile?.Address?.Country;
            if (!String.IsNullOrEmpty(countryCode))
            {
                this.CountryStateService.GetStateData(countryCode);
            }

            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                // All text is written inside IgnoreTextChanges, so loading a profile does not mark
                // the form as changed.
                IgnoreTextChanges(() =>
                {
                    this.FirstNameField.Text = userProfile.FirstName;
                    this.LastNameField.Text = userProfile.LastName;
                    this.EmailAddressField.Text = userProfile.EmailAddress;
                    this.PhoneNumberField.Text = userProfile.PhoneNumber;
                    this.DateOfBirthField.Text = this.ViewModel.DateOfBirth;
                    this.UsernameField.Text = userProfile.Username;
                    this.AddressLine1Field.Text = userProfile.Address?.Line1;
                    this.CityField.Text = userProfile.Address?.City;
                    this.PostalCodeField.Text = userProfile.Address?.PostalCode;
                });

                // Setting the adapter and the saved gender happens under the spinner guard, so the
                // resulting selection event does not write back into the profile.
                IgnoreSpinnerChanges(this.GenderSpinner, () =>
                {
                    this.GenderSpinner.Adapter = this.GetGenderAdapter();
                    this.UpdateGenderSpinner();
                });


                // The range is set before the value, so the value is checked against the limits
                // for this profile's gender. With no handicap and no DefaultHandicap, the value
                // becomes 0.
                this.SetHandicapSliderRange();
                this.HandicapSliderView.Value = userProfile.Handicap ?? this.DefaultHandicap.GetValueOrDefault();

                // A profile missing required fields switches the screen to Default mode.
                if (this.ViewModel.IsMissingRequiredFields)
                {
                    // Going through the property, not the field, applies the full layout again
                    // when the mode actually changes.
                    this.EditingMode = AccountEditingMode.Default;
                }
            });
        }

        public virtual void OnUserProfileUpdateSuccess()
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                // The form is marked clean before any dismissal, so nothing later treats the saved
                // data as unsaved.
                this.SetHasUnsavedChanges(false);
                if (this.ClosesOnSuccessfulSave)
                {
                    this.DismissView();
                }
            });
        }

        public virtual void OnUserProfileUpdateFailed(String message, IList<AccountDataInput> errors)
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                // Only the failed input kinds go into the error details. The server message passed
                // in is not shown.
                var details = AccountValidationService.GetErrorDetails(errors);
                this.ShowErrorMessage(details);
            });
        }

        public virtual void OnUserProfileValidationFailed(IList<String> messages, IList<AccountDataInput> errors)
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                var details = AccountValidationService.GetErrorDetails(messages, errors);
                this.ShowErrorMessage(details);
            });
        }

        protected virtual void ShowErrorMessage(IList<String> messages, String title = null, Action nav = null)
        {
            // Joins the messages into a single text through the validation service, then shows it
            // with the single-message overload.
            this.ShowErrorMessage(AccountValidationService.GetErrorDetails(messages), title, nav);
        }

        protected virtual void ShowErrorMessage(String message, String title = null, Action nav = null)
        {
            // A fragment that is not attached has no Context, so the alert is skipped and nothing
            // is shown.
            if (this.Context == null)
            {
                return;
            }

            // The default title is used only when the caller gives none. The optional nav action
            // runs when the close button is tapped.
            title ??= this.Activity?.GetString(Resource.String.error_title);
            var alert = new AlertDialog.Builder(this.Context);
            alert?.SetTitle(title)?.SetMessage(message)
                ?.SetPositiveButton(Resource.String.close_error, (sender, e) =>
                {
                    nav?.Invoke();
                })
                ?.Create()?.Show();
        }

        public void ShowHasChangesMessage()
        {
            if (this.Context == null)
            {
                return;
            }

            var alert = new AlertDialog.Builder(this.Context);
            // Cancel only closes the alert and keeps the user on the form. Continue calls
            // DismissView and drops the unsaved edits.
            alert?.SetTitle(AuthenticationModuleResource.YourChangesHaveNotBeenSaved)
                ?.SetMessage(AuthenticationModuleResource.ToSaveYourChangesTapCancelBelow)
                ?.SetPositiveButton(AuthenticationModuleResource.Cancel, (sender, e) => {})
                ?.SetNegativeButton(AuthenticationModuleResource.Continue, (sender, e) => DismissView())
                ?.Create()?.Show();
        }

        // Is Busy
        public virtual void IsBusy(bool busy)
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                // The refreshing state is set through Post, so it runs on the layout's own message
                // queue after the UI-thread hop.
                this.LoadingIndicator.Post(() => LoadingIndicator.Refreshing = busy);
            });
        }

        // Country and Available States/Provinces
        public virtual void OnCountryDataReceived(IList<Country> countryList, IDictionary<string, Country> countryMap)
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                // The list is copied into the adapter's collection before the adapter is attached.
                // UpdateCountryDependentUi then adjusts visibility for the profile's country.
                this.countryAdapter.Data = new ObservableCollection<Country>(countryList);
                this.CountrySpinner.Adapter = this.countryAdapter;
                this.UpdateCountryDependentUi();
                // Selecting the saved country is guarded, so that selection does not run
                // OnCountryChanged, which would clear the saved state code.
                IgnoreSpinnerChanges(this.CountrySpinner, this.UpdateCountrySpinner);
            });
        }

        public virtual void OnStateProvinceDataReceivedForCountry(string countryCode, IList<StateProvince> stateProvinceList)
        {
            ActivityUtil.RunActionOnUiThread(this.Activity, () =>
            {
                this.stateProvinceAdapter.Data = new ObservableCollection<StateProvince>(stateProvinceList);
                this.StateProvinceSpinner.Adapter = this.stateProvinceAdapter;
                // Only the first list is guarded and used to restore the saved state. Later lists
                // are not wrapped, so any selection event the new adapter raises reaches
                // OnStateProvinceChanged.
                if (this.isInitialStateProvinceLoad)
                {
                    IgnoreSpinnerChanges(this.StateProvinceSpinner, this.UpdateStateProvinceSpinner);
                    this.isInitialStateProvinceLoad = false;
                }
            });
        }

        /// <summary>
        /// Country and state load errors are ignored here. Subclasses may override these handlers
        /// to report them.
        /// </summary>
        public virtual void OnCountryDataError(Exception error)
        {
        }

        public virtual void OnStateProvinceDataError(Exception error)
        {
        }

        private void UpdateGenderSpinner()
        {
            var gender = this.ViewModel?.UserProfile?.Gender;
            if (gender != null)
            {
                // The enum's integer value is used directly as the spinner position. The order
                // Male, Female set in GetGenderAdapter must stay in step with those values.
                this.GenderSpinner.SetSelection((int)gender);
            }
        }

        private void UpdateCountrySpinner()
        {
            var countryCode = this.ViewModel?.UserProfile?.Address?.Country;
            // When the saved code is not found in the list, the null index becomes 0 and the first
            // country is selected. With codes US, CA, MX and saved code CA, position 1 is
            // selected.
            if (!String.IsNullOrEmpty(countryCode) && this.countryAdapter.Data?.Count > 0)
            {
                var index = this.GetIndexOfCountry(countryCode, this.countryAdapter.Data);
                this.CountrySpinner.SetSelection(index.GetValueOrDefault());
            }
        }

        private void UpdateCountryDependentUi()
        {
            var countryCode = this.ViewModel?.UserProfile?.Address?.Country;
            // Visibility is adjusted per country only in Default mode and only once a country
            // code is known. Otherwise the layout set by UpdateEditingViewMode stays.
            if (!String.IsNullOrEmpty(countryCode) && this.EditingMode == AccountEditingMode.Default)
            {
                // The state spinner is shown only for countries in the configured list.
                var isStateProvinceSpinnerEnabled = AuthenticationModuleResource.StateProvinceEnabledForCountries.Contains(countryCode);
                // Despite the variable's name, the postal code field is Visible only when
                // ZipCodeValidator says the country requires a postal code. Otherwise it is Gone.
                var isPostalCodeFieldEnabled = !ZipCodeValidator.IsPostalCodeRequired(countryCode);
                this.StateProvinceSpinner.Visibility = isStateProvinceSpinnerEnabled ? ViewStates.Visible : ViewStates.Gone;
                this.PostalCodeFieldLayout.Visibility = isPostalCodeFieldEnabled ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        private void UpdateStateProvinceSpinner()
        {
            var stateProvinceCode = this.ViewModel?.UserProfile?.Address?.StateProvinceCode;
            // Mirrors UpdateCountrySpinner: it needs a saved code and a non-empty list, and a code
            // that is not found selects the first entry.
            if (!String.IsNullOrEmpty(stateProvinceCode) && this.stateProvinceAdapter.Data?.Count > 0)
            {
                var index = this.GetIndexOfStateProvince(stateProvinceCode, this.stateProvinceAdapter.Data);
                this.StateProvinceSpinner.SetSelection(index.GetValueOrDefault());
            }
        }

        private int? GetIndexOfCountry(string countryCode, IList<Country> countryList)
        {
            return GetIndexOfItem(countryCode, countryList, (item, val) => String.Equals(item.Code, val));
        }

        private int? GetIndexOfStateProvince(string stateProvinceCode, IList<StateProvince> stateProvinceList)
        {
            return GetIndexOfItem(stateProvinceCode, stateProvinceList, (item, val) => String.Equals(item.Code, val));
        }

        /// <summary>
        /// A linear search that returns the position of the first item the comparator accepts. It
        /// returns null when nothing matches or when any argument is null. Searching "MX" in US,
        /// CA, MX gives 2, and "FR" gives null.
        /// </summary>
        private int? GetIndexOfItem<T>(string val, IList<T> src, Func<T, String, Boolean> comparator)
        {
            if (val != null && src != null && comparator != null) {
                var index = 0;
                foreach (var s in src)
                {
                    if (comparator(s, val))
                    {
                        return index;
                    }
                    index++;
                }
            }
            return null;
        }

        private void OnSpinnerItemSelected(object sender, EventArgs e)
        {
            var spinner = sender as Spinner;
            // Checked first, so the one event after a programmatic selection is consumed and does
            // nothing.
            if (ShouldIgnoreSpinnerChanges(spinner))
            {
                return;
            }

            // The selected position indexes the same adapter's Data. The adapter reference decides
            // which handler gets the item.
            var position = spinner.SelectedItemPosition;
            if (spinner.Adapter == this.genderAdapter)
            {
                OnGenderChanged(this.genderAdapter.Data[position]);
            }
            else if (spinner.Adapter == this.countryAdapter)
            {
                OnCountryChanged(this.countryAdapter.Data[position]);
            }
            else if (spinner.Adapter == this.stateProvinceAdapter)
            {
                OnStateProvinceChanged(this.stateProvinceAdapter.Data[position]);
            }
        }

        private GenderAdapter GetGenderAdapter()
        {
            if (this.genderAdapter == null)
            {
                this.genderAdapter = new GenderAdapter(this.Activity, Resource.Layout.layout_account_edit_spinner, Resource.Layout.layout_account_edit_spinner_item);
                // The order of this list defines the spinner positions that UpdateGenderSpinner
                // picks by the enum's value.
                this.genderAdapter.Data = new ObservableCollection<Gender>(new Gender[] { Gender.Male, Gender.Female });
            }
            return this.genderAdapter;
        }

        private CountryAdapter GetCountryAdapter()
        {
            if (this.countryAdapter == null)
            {
                // Created with no data. OnCountryDataReceived fills Data when the service returns
                // the country list.
                this.countryAdapter = new CountryAdapter(this.Activity, Resource.Layout.layout_account_edit_spinner, Resource.Layout.layout_account_edit_spinner_item, null);
            }
            return this.countryAdapter;
        }

        private StateProvinceAdapter GetStateProvinceAdapter()
        {
            if (this.stateProvinceAdapter == null)
            {
                // Also starts empty. Each state list received for a country replaces its Data.
                this.stateProvinceAdapter = new StateProvinceAdapter(this.Activity, Resource.Layout.layout_account_edit_spinner, Resource.Layout.layout_account_edit_spinner_item, null);
            }
            return this.stateProvinceAdapter;
        }
    }
}
