/*
 * Runs a three-step account sign-up: personal details (names, gender, handicap), then credentials
 * (email, username, password), then address (country, state, postal code), and finally creates the
 * user. Each step stores its input in one of three shared data objects, validates it on a
 * background task, and on success invokes the next step's action, ending with CreateAccount. The
 * create call reports its outcome through events on the authentication service that Initialize
 * subscribes to, so Initialize must run before creation and Dispose removes those handlers.
 * Country, state and gender pickers are drop-down lists whose items write their selection back
 * into the same data objects and notify the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Features.AccountCreation.ViewManagers;
using CyleRa.Compete.Util;
using CyleRa.Compete.Util.UI;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Mobile.Validation.Data;
using Refit;

namespace CyleRa.Compete.Features.AccountCreation.ViewModels;

public class AccountCreationViewModel : BaseViewModel, IDropDownMannager, IDisposable
{
    /// <summary>
    /// Inclusive limit: a length of 150 passes ValidateEmailLenght, 151 fails.
    /// </summary>
    protected const int EmailAddressMaxLength = 150;

    protected ILocationLookupService locationLookupService;
    /// <summary>
    /// Taken from the validation service in the constructor, so validation and account creation use
    /// the same service instance.
    /// </summary>
    protected Cylera.Mobile.Services.AuthenticationService.IAuthenticationService authService;
    protected Services.Common.INavigationService navigationService;
    protected AccountValidationService validation;

    /// <summary>
    /// Only the user data exists from construction on; the credentials and address objects are
    /// created fresh by NavigateToCredentialScreen and NavigateToAddressScreen, so the later steps
    /// and the address pickers depend on that navigation having run.
    /// </summary>
    protected NewAccountUserData accountUserData;
    protected NewAccountCredentialsData accountCredentialsData;
    protected NewAccountAddressData accountAddressData;

    /// <summary>
    /// Cache key handed to the country lookup service.
    /// </summary>
    private string CacheKeyCountries => "CacheKeyCountries";
    private string CacheKeyStates => "CacheKeyStates";

    /// <summary>
    /// Falls back to Male when there is no user data or no gender chosen yet.
    /// </summary>
    public Gender SelectedGender => accountUserData?.Gender ?? Gender.Male;

    /// <summary>
    /// Passed to the country lookup together with the cache key.
    /// </summary>
    public string[] firstCountries;
    /// <summary>
    /// Order matters: LoadGenderList maps Female to index 1 and everything else to index 0.
    /// </summary>
    public Gender[] genderList;

    /// <summary>
    /// Negative minimums are shown as a plus value in error messages, so -10 reads as "+10".
    /// </summary>
    protected const float handicapMaleMin = -10f;
    protected const float handicapMaleMax = 36.4f;
    protected const float handicapFemaleMin = -10f;
    protected const float handicapFemaleMax = 40.4f;

    protected ICreateAccountViewManager ViewManager => BaseViewManager as ICreateAccountViewManager;

    public AccountCreationViewModel(ICreateAccountViewManager baseViewManager,
        ILocationLookupService locationLookupService,
        Services.Common.INavigationService navigationService,
        AccountValidationService validation) : base(baseViewManager)
    {
        this.locationLookupService = locationLookupService ?? throw new ArgumentNullException(nameof(locationLookupService));
        this.validation = validation ?? throw new ArgumentNullException(nameof(validation));
        this.navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
        authService = validation.authService;

        firstCountries = new[] { "US" };
        genderList = new[] { Gender.Male, Gender.Female };

        accountUserData = new NewAccountUserData();
    }

    /// <summary>
    /// Returns true for lengths up to the limit; a longer value also raises an alert but changes no
    /// state.
    /// </summary>
    public virtual bool ValidateEmailLenght(int newLength)
    {
        var sucess = newLength <= EmailAddressMaxLength;
        if (!sucess)
        {
            ShowMessage("Validation Error", $"The email address provided must be less than {EmailAddressMaxLength} characters", null);
        }

        return sucess;
    }

    public virtual void Initialize()
    {
        // These handlers are the only place the busy indicator is cleared after a create request
        // whose call does not throw.
        authService.UserCreationSuccess += OnUserCreationSuccess;
        authService.UserCreationFail += OnUserCreationFail;
    }

    protected virtual void OnUserCreationFail(object sender, CreateUserErrorEventArgs e)
    {
        // Failure reasons are shown through HandleException before the view's busy state is
        // cleared on the UI thread.
        HandleException(e.Exception);
        RunOnUiThread(() => ViewManager.IsBusy(false));
    }

    protected virtual void OnUserCreationSuccess(object sender, CreateUserSuccessEventArgs e)
    {
        // With no profile or first name the title becomes "Welcome !"; pressing Ok on the alert
        // closes the sign-up flow.
        var title = $"Welcome {(e?.UserProfile?.FirstName ?? string.Empty)}!";
        ShowMessage(title, AuthenticationModuleResource.UserCreationSuccessMessage, CloseCreateAccountFlow);
        RunOnUiThread(() => ViewManager.IsBusy(false));
    }

    public virtual void AddAccountUserDataAndNavigate(NewAccountUserData newData)
    {
        // Only the names and handicap text are copied and trimmed; a gender already chosen through
        // the picker is kept on the existing object.
        accountUserData = accountUserData ?? new NewAccountUserData();
        accountUserData.FirstName = newData?.FirstName?.Trim();
        accountUserData.LastName = newData?.LastName?.Trim();
        accountUserData.HandicapValue = newData?.HandicapValue?.Trim();

        ValidateDataAndNavigate(accountUserData, NavigateToCredentialScreen);
    }

    public virtual void AddAccountCredentialDataAndNavigate(NewAccountCredentialsData newData)
    {
        // A null argument keeps the object created by NavigateToCredentialScreen, which is then
        // trimmed in place.
        accountCredentialsData = newData ?? accountCredentialsData;
        accountCredentialsData.TrimData();

        ValidateDataAndNavigate(accountCredentialsData, NavigateToAddressScreen);
    }

    public virtual void AddAccountAddressDataAndNavigate(NewAccountAddressData newData)
    {
        // Writes into the object NavigateToAddressScreen created; the country and state already
        // set by the pickers are kept.
        accountAddressData.PostalCode = newData?.PostalCode;
        accountAddressData.EmailOptIn = newData.EmailOptIn;

        ValidateDataAndNavigate(accountAddressData, CreateAccount);

        // ValidateDataAndNavigate only queues the check, so the opt-in request starts without
        // waiting for validation or account creation.
        if (accountAddressData.EmailOptIn)
        {
            SendCustomerEmailOptIn();
        }
    }

    protected virtual void ValidateDataAndNavigate(NewAccountData newAccountData, Action navigateToCredentialScreen)
    {
        // Returns at once; the validation and the next step run on a thread-pool task.
        Task.Run(async () => await ValidateDataAndNavigateAsync(newAccountData, navigateToCredentialScreen));
    }

    /// <summary>
    /// Every error for the step is gathered into one list and raised as a single GeneralException,
    /// which the catch below turns into one alert and clears the busy state. On success the busy
    /// state stays set, and the next action clears it: the navigate methods through the view
    /// manager, or the user-creation events after CreateAccount.
    /// </summary>
    protected virtual async Task ValidateDataAndNavigateAsync(NewAccountData newAccountData, Action navigateToCredentialScreen)
    {
        IsBusy(true);
        try
        {
            IList<string> errors = new List<string>();

            if (newAccountData is NewAccountUserData userData)
            {
                var isValidFirstName = validation.IsNameValid(userData.FirstName);
                var isValidLastName = validation.IsNameValid(userData.LastName);

                if (!isValidFirstName)
                {
                    errors.Add(AccountValidationService.GetErrorMessage(AccountDataInput.FirstName));
                }

                if (!isValidLastName)
                {
                    errors.Add(AccountValidationService.GetErrorMessage(AccountDataInput.LastName));
                }

                if (!userData.Gender.HasValue)
                {
                    errors.Add("Gender required.");
                }
                else
                {
                    var gender = userData.Gender.Value;
                    // The limits come back through out parameters so the message below can quote
                    // the range that was applied.
                    var isHandicapValid = ValidateHandicap(gender, userData.Handicap, out var min, out var max);

                    var handicapMinString = min.ToString();
                    if (min < 0)
                    {
                        handicapMinString = $"+{Math.Abs(min)}";
                    }
                    if (!isHandicapValid)
                    {
                        // For example, Female with handicap 41 gives "The handicap for Female must
                        // be a number between +10 and 40.4."
                        errors.Add($"The handicap for {GetGenderLabel(gender)} must be a number between {handicapMinString} and {max}.");
                    }
                }
            }
            else if (newAccountData is NewAccountCredentialsData credentialsData)
            {
                // Email is checked first and awaited alone; username and password are then checked
                // together.
                var email = await validation.IsEmailAddressValid(credentialsData.EmailAddress);
                var isEmailValid = email.isValid;
                var emailErrors = email.messages;

                if (!isEmailValid)
                {
                    errors = errors.Concat(emailErrors).ToList();
                }

                var validateUsernameTask = validation.IsUsernameValid(credentialsData.Username);
                var validatePasswordTask = validation.IsPasswordValid(credentialsData.Password);

                // After WhenAll both tasks are complete, so reading Result below does not block.
                await Task.WhenAll(validatePasswordTask, validateUsernameTask);

                var (isValidUsername, usernameErrors) = validateUsernameTask.Result;
                var (isValidPassword, passwordErrors) = validatePasswordTask.Result;

                // Messages are appended in the order email, username, password, whatever order the
                // tasks finished in.
                if (!isValidUsername)
                {
                    errors = errors.Concat(usernameErrors).ToList();
                }
                if (!isValidPassword)
                {
                    errors = errors.Concat(passwordErrors).ToList();
                }
            }
            else if (newAccountData is NewAccountAddressData addressData)
            {
                // Missing country, state or postal code become empty strings so the lookups and
                // validators below get a value.
                var countryCode = addressData?.Country?.Code ?? string.Empty;
                var stateCode = addressData?.State?.Code ?? string.Empty;
                var postalCode = addressData?.PostalCode ?? string.Empty;

                var isStateNeeded = AuthenticationModuleResource.StateProvinceEnabledForCountries.Contains(countryCode);
                var isPostalCodeNeeded = ZipCodeValidator.IsPostalCodeRequired(countryCode);

                // When a field is not required for the country, its placeholder profile value is
                // validated instead of the user's input.
                if (!isStateNeeded)
                {
                    stateCode = AuthenticationModuleResource.EmptyProfileValueWorkaround;
                }

                if (!isPostalCodeNeeded)
                {
                    postalCode = AuthenticationModuleResource.EmptyProfileValueWorkaround;
                }

                var isValidCountry = validation.IsCountryValid(countryCode);
                var isValidState = validation.IsStateProvinceValid(stateCode, countryCode, isStateNeeded);
                var isValidPostalCode = validation.IsPostalCodeValid(postalCode, countryCode, isPostalCodeNeeded);

                if (!isValidCountry)
                {
                    errors.Add(AccountValidationService.GetErrorMessage(AccountDataInput.Country));
                }

                if (!isValidState)
                {
                    errors.Add(AccountValidationService.GetErrorMessage(AccountDataInput.StateOrProvince));
                }

                if (!isValidPostalCode)
                {
                    errors.Add(AccountValidationService.GetErrorMessage(AccountDataInput.PostalCode));
                }
            }

            // The null-conditional form counts a null list as having no errors.
            if (errors?.Count > 0)
            {
                throw new GeneralException("Error", AccountValidationService.GetErrorDetails(errors));
            }

            // Parameter name aside, this is whichever next-step action the caller passed,
            // including CreateAccount for the last step.
            navigateToCredentialScreen?.Invoke();
        }
        catch (Exception ex)
        {
            HandleError(ex);
            IsBusy(false);
        }
    }

    /// <summary>
    /// Bounds are inclusive; any gender other than Male uses the female range, so a male 36.4
    /// passes and 36.5 fails.
    /// </summary>
    protected virtual bool ValidateHandicap(Gender gender, float hdc, out float min, out float max)
    {
        if (gender == Gender.Male)
        {
            min = handicapMaleMin;
            max = handicapMaleMax;
        }
        else
        {
            min = handicapFemaleMin;
            max = handicapFemaleMax;
        }

        return hdc >= min && hdc <= max;
    }

    protected virtual void CreateAccount()
    {
        // Fire-and-forget: failures are handled inside CreateAccountAsync, not by the caller.
        Task.Run(CreateAccountAsync);
    }

    protected async Task CreateAccountAsync()
    {
        try
        {
            // Combines all three steps' data, so the user, credentials and address objects must
            // all be filled by this point.
            var profile = new UserProfile
            {
                Username = accountCredentialsData.Username,
                EmailAddress = accountCredentialsData.EmailAddress,
                FirstName = accountUserData.FirstName,
                LastName = accountUserData.LastName,
                Handicap = accountUserData.Handicap,
                Gender = accountUserData.Gender,
                Address = new UserProfileAddress
                {
                    Country = accountAddressData.Country.Code,
                    PostalCode = accountAddressData.PostalCode,
                    StateProvinceCode = accountAddressData.State?.Code ?? AuthenticationModuleResource.EmptyProfileValueWorkaround,
                    Line1 = AuthenticationModuleResource.EmptyProfileValueWorkaround,
                    Line2 = string.Empty
                }
            };

            // FinalAuthenticationAsync is passed in as a virtual hook that does nothing in this
            // class. Exceptions thrown by this call are handled below; other outcomes arrive
            // through the success and fail events.
            await this.authService.CreateUserAsync(accountCredentialsData.EmailAddress, accountCredentialsData.Password, profile, FinalAuthenticationAsync);
        }
        catch (Exception ex)
        {
            HandleException(ex);
            IsBusy(false);
        }
    }

    protected virtual void SendCustomerEmailOptIn()
    {
        // Runs on its own background task, separately from account creation.
        Task.Run(SendCustomerEmailOptInAsync);
    }

    protected async Task SendCustomerEmailOptInAsync()
    {
        try
        {
            // The state code is sent, or the placeholder profile value when no state is selected.
            await this.authService.SendCustomerOptInAsync(accountCredentialsData.EmailAddress, accountAddressData.PostalCode, accountAddressData.State?.Code ?? AuthenticationModuleResource.EmptyProfileValueWorkaround);
        }
        catch (Exception ex)
        {
            HandleException(ex);
            IsBusy(false);
        }
    }

    /// <summary>
    /// An API validation error shows its field details, or a generic failure message when there are
    /// none. Execution then returns, so only one alert is raised for the same exception.
    /// </summary>
    protected virtual void HandleException(Exception ex)
    {
        if (validation.IsApiError(ex, out var reason, out var fields))
        {
            var message = AccountValidationService.GetErrorDetails(fields) ?? AuthenticationModuleResource.UserCreationFailureMessage;
            HandleError(new GeneralException("Error", message));
            return;
        }

        // For an ApiException carrying response content, the message is pulled from that content.
        if (ex is ApiException apiError && apiError.HasContent)
        {
            var msg = ExceptionUtil.GetContentMessage(apiError);
            HandleError(new GeneralException("Error", msg));
            return;
        }

        // Anything else goes straight to the general error handling.
        HandleError(ex);
    }

    public override void HandleError(Exception error)
    {
        // Re-enables the view's primary action before the error is shown, so the user can submit
        // the step again.
        RunOnUiThread(ViewManager.EnablePrimaryAction);

        base.HandleError(error);
    }

    protected virtual void ShowMessage(string title, string message, Action action)
    {
        // One "Ok" button; a null action means pressing it only dismisses the alert.
        var builder = new Alert.Builder();
        builder.SetTitle(title)
               .SetMessage(message)
               .AddAction("Ok", AlertActionStyle.Default, _ => action?.Invoke());

        PresentAlert(builder.Build());
    }

    protected virtual async Task FinalAuthenticationAsync()
    {
    }

    protected virtual void NavigateToCredentialScreen()
    {
        // A new credentials object on every forward navigation, so returning to this screen starts
        // from empty credentials.
        accountCredentialsData = new NewAccountCredentialsData();
        RunOnUiThread(() => {
          ViewManager?.NavigateToCredentialScreen();
          ViewManager?.IsBusy(false);
        });
    }

    protected virtual void NavigateToAddressScreen()
    {
        // Likewise resets country, state and postal code each time the address screen is reached.
        accountAddressData = new NewAccountAddressData();
        RunOnUiThread(() => {
          ViewManager?.NavigateToAddressScreen();
          ViewManager?.IsBusy(false);
        });
    }

    public virtual void Show(DropDownType type, Action viewClosed = null)
    {
        // Drop-down types not listed here are ignored.
        switch (type)
        {
            case DropDownType.Countries: LoadCountries(viewClosed); break;
            case DropDownType.States: LoadStates(viewClosed); break;
            case DropDownType.Gender: LoadGenderList(viewClosed); break;
        }
    }

    protected virtual void LoadGenderList(Action viewClosed)
    {
        RunOnUiThread(() =>
        {
            var items = genderList.Select(ToItem).ToList();
            // Shows the list with Female at index 1, otherwise index 0; when no gender exists yet,
            // Male is then stored as the default selection.
            ViewManager.ShowDropDownList(items, accountUserData.Gender == Gender.Female ? 1 : 0, DropDownType.Gender, viewClosed);
            if (!accountUserData.Gender.HasValue)
            {
                SelectGender(Gender.Male);
            }
        });
    }

    public virtual void HideDropdown(DropDownType type)
    {
        switch (type)
        {
            // Closing the country list opens the state list for the chosen country, chaining the
            // two pickers.
            case DropDownType.Countries: Show(DropDownType.States); break;
            case DropDownType.States: HideDropdown(); break;
            case DropDownType.Gender: HideDropdown(); break;
        }
    }

    protected virtual void HideDropdown()
    {
        RunOnUiThread(() => ViewManager?.HideDropDownList());
    }

    /// <summary>
    /// The type is not used; every call hides whichever list is open.
    /// </summary>
    public virtual void Hide(DropDownType type)
    {
        HideDropdown();
    }

    protected virtual void LoadCountries(Action viewClosed)
    {
        Task.Run(() => LoadCountriesAsync(viewClosed));
    }

    protected virtual async Task LoadCountriesAsync(Action viewClosed)
    {
        // The busy state is cleared after the try block, so it resets on success, on a lookup that
        // reports an exception, and on a thrown error.
        IsBusy(true);

        try
        {
            var result = await locationLookupService.GetCountriesAsync(CacheKeyCountries, firstCountries);

            // A result that carries an exception shows no list and raises no alert.
            if (result.Exception == null)
            {
                var countryList = result?.Data?.Select(x => new Country { CountryCode = x.CountryCode, CountryName = x.CountryName });
                ShowDropDownForCountries(countryList, viewClosed);

                // With no country chosen yet, the first from the lookup is selected, which also
                // clears the state.
                if (accountAddressData.Country == null)
                {
                    SelectCountry(countryList?.FirstOrDefault());
                }
            }
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }
        IsBusy(false);
    }

    protected virtual void LoadStates(Action viewClosed)
    {
        Task.Run(() => LoadStatesAsync(viewClosed));
    }

    protected virtual async Task LoadStatesAsync(Action viewClosed)
    {
        IsBusy(true);

        try
        {
            // Requires a country to be selected first; the states are fetched for that country's
            // code.
            var result = await locationLookupService.GetStateProvinceByCountryCodeAsync(accountAddressData.Country.CountryCode);

            if (result.Exception == null)
            {
                var stateList = result?.Data?.Select(x => new StateProvince { StateProvinceCode = x.StateProvinceCode, StateProvinceName = x.StateProvinceName });
                ShowDropDownForStates(stateList, viewClosed);

                if (accountAddressData.State == null)
                {
                    SelectState(stateList?.FirstOrDefault());
                }
            }
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }
        IsBusy(false);
    }

    protected virtual void ShowDropDownForCountries(IEnumerable<Country> countryList, Action viewClosed)
    {
        // Reorders the countries for display before the items are built.
        CountryLocaleUtil.SortPrimaryMarketCountries(ref countryList);

        var Items = countryList?.Select(ToItem).ToList();
        var toSelect = Items?.FirstOrDefault(x => x.Label == accountAddressData.Country?.CountryName);
        // When no label matches, IndexOf(null) gives -1; the fallback 0 applies only when the item
        // list itself is null.
        var selectedPos = Items?.IndexOf(toSelect) ?? 0;

        ShowDropDownList(Items, selectedPos, DropDownType.Countries, viewClosed);
    }

    /// <summary>
    /// Same selection logic as the country list, matched on the stored state's name.
    /// </summary>
    protected virtual void ShowDropDownForStates(IEnumerable<StateProvince> stateList, Action viewClosed)
    {
        var Items = stateList?.Select(ToItem).ToList();
        var toSelect = Items?.FirstOrDefault(x => x.Label == accountAddressData.State?.StateProvinceName);
        var selectedPos = Items?.IndexOf(toSelect) ?? 0;

        ShowDropDownList(Items, selectedPos, DropDownType.States, viewClosed);
    }

    protected virtual DropDownItem ToItem(Gender gender)
    {
        // Selecting the item stores the gender and notifies the view.
        return new StateDropDownItem(GetGenderLabel(gender), () => SelectGender(gender));
    }

    /// <summary>
    /// Used both for list labels and in the handicap error message; any other value yields an empty
    /// label.
    /// </summary>
    public string GetGenderLabel(Gender gender) => gender switch
    {
        Gender.Male => "Male",
        Gender.Female => "Female",
        _ => string.Empty,
    };

    protected virtual DropDownItem ToItem(StateProvince state)
    {
        return new StateDropDownItem(state.StateProvinceName, () => SelectState(state));
    }

    protected virtual DropDownItem ToItem(Country country)
    {
        return new CountryDropDownItem(country.CountryName, () => SelectCountry(country));
    }

    protected virtual void ShowDropDownList(IList<DropDownItem> items, int selectedPos, DropDownType type, Action viewClosed)
    {
        // Marshals to the UI thread because the loaders call this from background tasks.
        RunOnUiThread(() => ViewManager?.ShowDropDownList(items, selectedPos, type, viewClosed));
    }

    protected virtual void SelectState(StateProvince state)
    {
        accountAddressData.State = state;
        RunOnUiThread(() => ViewManager?.OnStateSelected(state));
    }

    protected virtual void SelectCountry(Country country)
    {
        accountAddressData.Country = country;
        // The state is cleared whenever the country changes, since states belong to a single
        // country.
        SelectState(null);
        RunOnUiThread(() => ViewManager?.OnCountrySelected(country));
    }

    protected virtual void SelectGender(Gender gender)
    {
        accountUserData.Gender = gender;
        RunOnUiThread(() => ViewManager?.OnGenderSelected(gender));
    }

    protected virtual void NavigateToHome()
    {
        navigationService?.NavigateToHome();
    }

    protected virtual void CloseCreateAccountFlow()
    {
        // Entering from the intro screen leads to the home screen; otherwise the view closes the
        // flow on the UI thread.
        if (ViewManager.FromIntroScreen)
        {
            NavigateToHome();
        }
        else
        {
            RunOnUiThread(ViewManager.CloseCreateAccountFlow);
        }
    }

    public override void Dispose()
    {
        // Event handlers are removed before the service references are cleared, so the
        // authentication service no longer calls into this object.
        base.Dispose();

        if (authService != null)
        {
            authService.UserCreationSuccess -= OnUserCreationSuccess;
            authService.UserCreationFail -= OnUserCreationFail;
        }

        BaseViewManager = null;
        locationLookupService = null;
        authService = null;
        navigationService = null;
        validation = null;
    }
}
