/*
 * Drives a three-step account sign-up. ValidateAccountInfo checks email, password and username.
 * ValidatePersonalInfo checks names, phone and age. ValidateLocationInfo checks the location
 * fields and, when they pass, builds a UserProfile and asks the authentication service to create
 * the user. Each step stores its inputs in the public properties only when all of its checks pass,
 * then shows the next form; the final step reads what the earlier steps stored, so they must run
 * first. The constructor subscribes to the service's creation events and forwards them to the view
 * manager; Dispose unsubscribes them.
 */
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Mobile.Validation.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public class AccountCreationViewModel : IDisposable
    {
        protected readonly IAccountCreationViewManager viewManager;
        protected readonly IAuthenticationService authService;
        protected readonly AccountValidationService validation;
        protected readonly Models.CustomerOptInSettings optInSettings;

        /// <summary>
        /// Read on every access through the view manager, so a null provider makes the properties
        /// below fall back to empty text, and opt-in enabled falls back to true.
        /// </summary>
        protected Services.Authentication.Providers.IAccountCreationConfigurationProvider ConfigurationProvider => viewManager?.ConfigurationProvider;

        public virtual string TermsAndPrivacyHtml => ConfigurationProvider?.TermsAndPrivacyHtml ?? string.Empty;

        public virtual string EmailOptInLabelHtml => ConfigurationProvider?.EmailOptInLabelHtml ?? string.Empty;

        public virtual string EmailOptInPopUpText => ConfigurationProvider?.EmailOptInPopUpText ?? string.Empty;
        public virtual bool EmailOptInEnabled => ConfigurationProvider?.EmailOptInEnabled ?? true;

        public string Email { get; private set; }
        public string Password { get; private set; }
        public string Username { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string PhoneNumber { get; private set; }
        public string Line1 { get; private set; }
        public string Line2 { get; private set; }
        public string City { get; private set; }
        public string StateProvinceCode { get; private set; }
        public string PostalCode { get; private set; }
        public string Country { get; private set; }

        public string UserCreationSuccessMessage  { private get; set; }
        public string UserCreationFailureMessage  { private get; set; }
        /// <summary>
        /// Passed unchanged to CreateUserAsync in ValidateLocationInfo, so it has to be set before
        /// that step runs.
        /// </summary>
        public Func<Task> FinalAuthenticationTask { private get; set; }

        /// <summary>
        /// These fields hold the exact delegate instances subscribed in the constructor, so Dispose
        /// can remove them; a newly written lambda would not compare equal.
        /// </summary>
        private readonly EventHandler<CreateUserSuccessEventArgs> onUserCreationSuccess;
        private readonly EventHandler<CreateUserErrorEventArgs> onUserCreationFail;
        private readonly EventHandler onAuthenticationRequired;

        public AccountCreationViewModel(IAccountCreationViewManager viewManager, AccountValidationService validationService, Models.CustomerOptInSettings optInSettings)
        {
            if (viewManager == null)
            {
                throw new ArgumentNullException(nameof(viewManager));
            }
            this.viewManager = viewManager;
            this.validation = validationService ?? throw new ArgumentNullException(nameof(validationService));
            this.optInSettings = optInSettings ?? throw new ArgumentNullException(nameof(optInSettings));

            // The service comes from the validation service, so events and API calls here use the
            // instance that the validation service exposes.
            authService = validationService.authService;

            // These handlers stay attached to the shared service until Dispose detaches them.
            authService.UserCreationSuccess += onUserCreationSuccess = (sender, e) =>
            {
                // The event arguments are not read; the view gets the module resource's success
                // message.
                viewManager.OnUserCreationSuccess(AuthenticationModuleResource.UserCreationSuccessMessage);
            };

            authService.UserCreationFail += onUserCreationFail = (sender, e) =>
            {
                // IsApiError sorts the failure: an API error yields a message and the fields to
                // mark, and anything else is reported as a general error. A non-null resource
                // failure message takes precedence over the API message.
                if (validation.IsApiError(e.Exception, out string message, out IList<AccountDataInput> errors))
                {
                    viewManager.OnUserCreationFail(AuthenticationModuleResource.UserCreationFailureMessage ?? message, errors);
                }
                else
                {
                    viewManager.OnError(e.Exception);
                }
            };

            authService.AuthenticationRequired += onAuthenticationRequired = (sender, e) =>
            {
                viewManager.OnAuthenticationRequired();
            };
        }

        /// <summary>
        /// Fire-and-forget on the thread pool, so the call returns at once. The request is sent
        /// only once Email and PostalCode have both been stored, by the first and last steps. Any
        /// exception is discarded without notifying the view. PostalCode and StateProvinceCode may
        /// hold the placeholder stored for countries that do not require them.
        /// </summary>
        public void SendCustomerOptIn()
        {
            Task.Run(async () =>
            {
                try
                {
                    if (Email != null && PostalCode != null)
                    {
                        _ = await authService.SendCustomerOptInAsync(Email, PostalCode, StateProvinceCode);
                    }
                }
                catch(Exception)
                {

                }
            });
        }

        /// <summary>
        /// Validates the first form on a thread-pool task and reports through the view manager from
        /// that task, not from the caller's thread. The busy state is set before the task starts
        /// and cleared after either outcome or a caught exception.
        /// </summary>
        public void ValidateAccountInfo(string email, string password, string username)
        {
            viewManager.IsBusy(true);

            Task.Run(async () =>
            {
                try
                {
                    // All three checks start before any is awaited, so they run concurrently.
                    // WhenAll then waits for all of them and rethrows an exception from a faulted
                    // check, which the catches below handle.
                    Task<(bool, IList<string>)> validateEmailTask = validation.IsEmailAddressValid(email);
                    Task<(bool, IList<string>)> validatePasswordTask = validation.IsPasswordValid(password);
                    Task<(bool, IList<string>)> validateUsernameTask = validation.IsUsernameValid(username);

                    _ = await Task.WhenAll(validateEmailTask, validatePasswordTask, validateUsernameTask);

                    (bool validEmail, IList<string> emailFailedResults) = await validateEmailTask;
                    (bool validPassword, IList<string> passwordFailedResults) = await validatePasswordTask;
                    (bool validUsername, IList<string> usernameFailedResults) = await validateUsernameTask;

                    // Errors list fields in the order email, password, username; for example, an
                    // invalid password and an invalid username give [Password, Username].
                    List<AccountDataInput> errors = new List<AccountDataInput>();

                    if (!validEmail)
                    {
                        errors.Add(AccountDataInput.EmailAddress);
                    }

                    if (!validPassword)
                    {
                        errors.Add(AccountDataInput.Password);
                    }

                    if (!validUsername)
                    {
                        errors.Add(AccountDataInput.Username);
                    }

                    if (errors.Count == 0)
                    {
                        Email = email;
                        Password = password;
                        Username = username;

                        viewManager.ShowPersonalInfoForm();
                    }
                    else
                    {
                        // All three message lists are joined in email, password, username order
                        // whichever field failed, so messages returned for a field that passed are
                        // included too.
                        IList<string> messages = new List<string>(emailFailedResults).Concat(passwordFailedResults).Concat(usernameFailedResults).ToList();

                        viewManager.OnAccountValidationFailed(messages, errors);
                    }
                }
                catch (HandledApiException e)
                {
                    viewManager.OnApiError(e, e.StatusCode);
                }
                catch (Exception e)
                {
                    viewManager.OnError(e);
                }

                viewManager.IsBusy(false);
            });
        }

        /// <summary>
        /// Runs synchronously on the caller's thread with no busy state, since these checks are not
        /// awaited; an exception becomes OnError.
        /// </summary>
        public void ValidatePersonalInfo(string firstName, string lastName, string phoneNumber, bool overEighteen)
        {
            try
            {
                // All three fields are validated as required. OverEighteen is a flag supplied by
                // the caller, not a date check.
                bool validFirstName = validation.IsNameValid(firstName, true);
                bool validLastName = validation.IsNameValid(lastName, true);
                bool validPhoneNumber = validation.IsPhoneNumberValid(phoneNumber, true);

                // Order is FirstName, LastName, PhoneNumber, OverEighteen; for example, an invalid
                // last name with overEighteen false gives [LastName, OverEighteen].
                List<AccountDataInput> errors = new List<AccountDataInput>();

                if (!validFirstName)
                {
                    errors.Add(AccountDataInput.FirstName);
                }
                if (!validLastName)
                {
                    errors.Add(AccountDataInput.LastName);
                }
                if (!validPhoneNumber)
                {
                    errors.Add(AccountDataInput.PhoneNumber);
                }
                if (!overEighteen)
                {
                    errors.Add(AccountDataInput.OverEighteen);
                }

                if (errors.Count == 0)
                {
                    FirstName = firstName;
                    LastName = lastName;
                    PhoneNumber = phoneNumber;

                    viewManager.ShowLocationInfoForm();
                }
                else
                {
                    viewManager.OnPersonalValidationFailed(errors);
                }
            }
            catch (Exception e)
            {
                viewManager.OnError(e);
            }
        }

        /// <summary>
        /// Validates the last form and, on success, creates the user, all on a thread-pool task
        /// with the busy state held until CreateUserAsync returns or throws. Success is not
        /// reported here: it arrives through the UserCreationSuccess handler subscribed in the
        /// constructor.
        /// </summary>
        public void ValidateLocationInfo(string countryCode, string postalCode, string stateProvinceCode, string city)
        {
            viewManager.IsBusy(true);

            Task.Run(async () =>
            {
                try
                {
                    // A null country becomes empty, so the Contains lookup and the validators
                    // below get a string.
                    countryCode = countryCode ?? string.Empty;
                    bool isStateProvinceRequired = AuthenticationModuleResource.StateProvinceEnabledForCountries.Contains(countryCode);
                    bool isPostalCodeRequired = CyleRa.Mobile.Validation.Data.ZipCodeValidator.IsPostalCodeRequired(countryCode);

                    // Fields the country does not require are overwritten with the placeholder
                    // before validation. Whatever the user typed there is discarded, and the
                    // validator sees the placeholder with required set to false.
                    if (!isStateProvinceRequired)
                    {
                        stateProvinceCode = AuthenticationModuleResource.EmptyProfileValueWorkaround;
                    }
                    if (!isPostalCodeRequired)
                    {
                        postalCode = AuthenticationModuleResource.EmptyProfileValueWorkaround;
                    }

                    bool validCountry = validation.IsCountryValid(countryCode, true);
                    bool validStateProvinceCode = validation.IsStateProvinceValid(stateProvinceCode, countryCode, isStateProvinceRequired);
                    bool validPostalCode = validation.IsPostalCodeValid(postalCode, countryCode, isPostalCodeRequired);
                    bool validCity = validation.IsCityValid(city, true);

                    // Errors list Country, PostalCode, StateOrProvince, City, which differs from
                    // the order the checks run above.
                    List<AccountDataInput> errors = new List<AccountDataInput>();

                    if (!validCountry)
                    {
                        errors.Add(AccountDataInput.Country);
                    }
                    if (!validPostalCode)
                    {
                        errors.Add(AccountDataInput.PostalCode);
                    }
                    if (!validStateProvinceCode)
                    {
                        errors.Add(AccountDataInput.StateOrProvince);
                    }
                    if (!validCity)
                    {
                        errors.Add(AccountDataInput.City);
                    }

                    if (errors.Count == 0)
                    {
                        Country = countryCode;
                        PostalCode = postalCode;
                        // Falls back to the placeholder if the code is still null.
                        StateProvinceCode = stateProvinceCode ?? AuthenticationModuleResource.EmptyProfileValueWorkaround;
                        City = city;

                        // Built from the values stored by the two earlier steps; if those steps
                        // have not succeeded, those fields are null. Line1 gets the placeholder
                        // and Line2 an empty string, as this flow collects no street lines.
                        UserProfile newProfile = new UserProfile
                        {
                            Username = Username,
                            EmailAddress = Email,
                            FirstName = FirstName,
                            LastName = LastName,
                            PhoneNumber = PhoneNumber,
                            Address = new UserProfileAddress
                            {
                                Country = Country,
                                City = City,
                                PostalCode = PostalCode,
                                StateProvinceCode = StateProvinceCode,
                                Line1 = AuthenticationModuleResource.EmptyProfileValueWorkaround,
                                Line2 = string.Empty
                            }
                        };

                        // Awaited so the busy state below stays set until the service call returns
                        // or throws.
                        await authService.CreateUserAsync(Email, Password, newProfile, FinalAuthenticationTask);
                    }
                    else
                    {
                        viewManager.OnLocationValidationFailed(errors);
                    }
                }
                catch (Exception e)
                {
                    // Same split as the UserCreationFail handler: API errors give a message and
                    // fields, and everything else goes to OnError.
                    if (validation.IsApiError(e, out string message, out IList<AccountDataInput> errors))
                    {
                        viewManager.OnUserCreationFail(AuthenticationModuleResource.UserCreationFailureMessage ?? message, errors);
                    }
                    else
                    {
                        viewManager.OnError(e);
                    }
                }

                viewManager.IsBusy(false);

            });
        }

        /// <summary>
        /// Detaches the handlers from the shared service, so a closed screen gets no later results.
        /// </summary>
        public void Dispose()
        {
            authService.UserCreationSuccess -= onUserCreationSuccess;
            authService.UserCreationFail -= onUserCreationFail;
            authService.AuthenticationRequired -= onAuthenticationRequired;
        }
    }
}
