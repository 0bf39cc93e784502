/*
 * Drives a multi-step email sign-in form. The user enters an email, and a lookup of that address
 * chooses between a password login and account creation; side states cover a password reset
 * request and a check-your-email screen. FormState holds the current step, and each handler
 * changes it and calls UpdateUI, which picks the texts and recomputes whether Continue is enabled
 * from the Has* flags that the field validators set. Services are resolved through Locator on each
 * access, and view changes are posted to the UI thread through the ViewManager. A confirmed
 * sign-in ends in OnAuthenticationSuccessAsync, which navigates away and runs the caller's
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Business.Privacy;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.GolfIdService;
using CyleRa.Compete.Services.NotificationsService;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Mobile.Validation.Data.Validators;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Microsoft.Maui.Networking;

namespace CyleRa.Compete.Features.GolfIDAuth;

public class GolfIDAuthViewModel
{
    /// <summary>
    /// Times of the last finished login attempt and the last reset request. Null means there has
    /// been none yet, and the cooldown checks treat that as long ago.
    /// </summary>
    protected DateTime? lastLoginAttempt = null;
    protected DateTime? lastForgotPassword = null;
    /// <summary>
    /// Minimum gap between attempts; taps inside this window are dropped silently rather than
    /// queued.
    /// </summary>
    protected const int loginCooldown = 600; // In miliseconds
    protected const int forgotCooldown = 600; // In miliseconds

    public const int EmailAddressMaxLength = 150;
    public const string CompleteProfileKey = "CompleteProfileKey";

    public IGolfIDAuthViewManager ViewManager { get; set; }
    public IAuthenticationService AuthService => Locator.Get<IAuthenticationService>();
    protected INavigationService NavigationService => Locator.Get<INavigationService>();
    public IGolfIdService GolfIdService => Locator.Get<IGolfIdService>();
    public IPrivacyService PrivacyService => Locator.Get<IPrivacyService>();
    public IRemoteConfigService ConfigService => Locator.Get<IRemoteConfigService>();

    public AuthFormState FormState { get; set; }
    /// <summary>
    /// EmailInUse is set by CreateAccountAsync and cleared by ValidateEmail, so the message goes
    /// back to the invalid-format text as soon as the user edits the address.
    /// </summary>
    public string EmailErrorMsg => this.EmailInUse ? TextResource.EmailInUse : TextResource.InvalidEmail;

    public virtual string PrimaryColorHex => "#C7820F";
    public virtual string StrengthUnfilledColorHex => "#E5E5E5";
    public virtual string StrengthFailColorHex => "#D0021B";
    public virtual string StrengthPassColorHex => "#1AAF4B";

    public bool HasValidEmail { get; set; } = false;
    public bool HasValidPassword { get; set; } = false;
    public bool HasPassword { get; set; } = false;
    public bool HasFirstName { get; set; } = false;
    public bool HasLastName { get; set; } = false;

    /// <summary>
    /// These flags come from FormState alone, so they change whenever a handler switches the step
    /// and calls UpdateUI.
    /// </summary>
    public virtual bool PasswordFieldVisible => this.FormState == AuthFormState.Login || this.FormState == AuthFormState.CreateAccount;
    public virtual bool ForgotPasswordVisible => this.FormState == AuthFormState.Login;
    public virtual bool ContinueAsGuestVisible => false;
    public virtual bool LoginPromptVisible => this.FormState == AuthFormState.CreateAccount;
    public virtual bool OptInVisible => this.FormState == AuthFormState.CreateAccount;
    public virtual bool NameInputVisible => this.FormState == AuthFormState.CreateAccount;
    public virtual bool PasswordStrengthVisible => this.FormState == AuthFormState.CreateAccount;
    public virtual bool CheckEmailVisible => this.FormState == AuthFormState.CheckEmail;
    public virtual bool ResetPasswordVisible => this.FormState == AuthFormState.ResetPassword;
    public List<PasswordChecklistItem> PasswordChecklist { get; set; }

    public EmailValidator Validator { get; set; }
    public string FirstNameErrorMsg = TextResource.InvalidFirstName;
    public string LastNameErrorMsg = TextResource.InvalidLastName;

    /// <summary>
    /// Country used for new accounts when the location lookup gives no code.
    /// </summary>
    public string DefaultCountry = "US";

    /// <summary>
    /// Becomes true when account creation finds the address already registered; each ValidateEmail
    /// call resets it.
    /// </summary>
    public bool EmailInUse = false;
    /// <summary>
    /// Holds the policy fetch started by Initialize so that EmailContinueAsync can wait for it
    /// before showing the create-account form.
    /// </summary>
    protected Task passwordReqsTask;
    /// <summary>
    /// Policy rules from the auth service. This stays null until a fetch succeeds, and while it is
    /// null ValidatePassword accepts any password in create mode.
    /// </summary>
    public List<PasswordPolicyRegex> PasswordRegexes;
    public Action OnSuccessAction { get; set; }

    public GolfIDAuthViewModel(IGolfIDAuthViewManager viewManager)
    {
        this.ViewManager = viewManager;
    }

    /// <summary>
    /// With no view manager nothing is set up, and FormState and passwordReqsTask keep their
    /// defaults. Otherwise the form starts at the email step and the policy fetch begins without
    /// being awaited.
    /// </summary>
    public virtual void Initialize(Action onSuccessAction = null)
    {
        if (this.ViewManager is null)
        {
            return;
        }

        this.OnSuccessAction = onSuccessAction;
        this.FormState = AuthFormState.EmailInputForm;
        this.UpdateUI(false);
        this.passwordReqsTask = InitializePasswordRequirements();
    }

    /// <summary>
    /// On a failed response or an exception the error is handled and PasswordRegexes is left as it
    /// was. On success the checklist is built against an empty password, so any rule that an empty
    /// string fails starts out unmet.
    /// </summary>
    public virtual async Task InitializePasswordRequirements()
    {
        try
        {
            var response = await this.AuthService.GetPasswordPolicyRegexesAsync();

            if (!response.Success)
            {
                ErrorUtil.HandleError(response.Error, "Failed to initialize password requirements");
                return;
            }

            this.PasswordRegexes = response.Result.ToList();
            this.UpdatePasswordChecklist(string.Empty);
        }
        catch (Exception e)
        {
            ErrorUtil.HandleError(e, "Failed to initialize password requirements");
        }
    }

    public virtual void UpdateUI(bool makePasswordFieldActive = false)
    {
        // A null view manager is reported rather than thrown, so callers need no guard.
        if (this.ViewManager is null)
        {
            ReportingUtil.ReportException(new Exception(), "GolfIDAuthViewModel.UpdateUI called with null ViewManager");
            return;
        }

        var headerText = string.Empty;
        var continueBtnText = string.Empty;
        var subHeaderText = string.Empty;

        // Any state not listed here, including the email form, gets the email prompt and the
        // Continue label.
        switch (this.FormState)
        {
            case AuthFormState.CreateAccount:
                headerText = TextResource.CreateAccountHeader;
                continueBtnText = TextResource.CreateAccount;
                break;

            case AuthFormState.Login:
                headerText = TextResource.EnterPasswordHeader;
                continueBtnText = TextResource.LogIn;
                break;

            case AuthFormState.CheckEmail:
                headerText = TextResource.CheckEmailHeader;
                // The check-email step reuses the log-in label because pressing Continue there
                // moves to the login form.
                continueBtnText = TextResource.LogIn;
                subHeaderText = TextResource.CheckEmailMsg;
                break;

            case AuthFormState.ResetPassword:
                headerText = TextResource.ResetPasswordHeader;
                continueBtnText = TextResource.ResetPasswordHeader;
                subHeaderText = TextResource.ResetPasswordMsg;
                break;

            default:
                headerText = TextResource.EnterEmailHeader;
                continueBtnText = TextResource.Continue;
                break;
        }

        // The Continue button is re-evaluated before the view redraws, so it matches the new
        // step's requirements.
        this.CheckEnableContinueBtn();

        ThreadingUtil.RunOnUiThread(this, () =>
            {
                this.ViewManager.UpdateUI(headerText, continueBtnText, this.PasswordChecklist, makePasswordFieldActive, subHeaderText);
            });
    }

    public virtual void ContinueBtnClick(string email, string password, string firstName, string lastName, bool optInChecked)
    {
        // When offline, an alert is shown and no service call is made.
        if (Connectivity.NetworkAccess == NetworkAccess.None)
        {
            var alertBuilder = new Alert.Builder();
            alertBuilder
                .SetTitle("Connection Unavailable")
                .SetMessage("Please check your internet connection and try again.")
                .AddAction("Close", AlertActionStyle.Destructive, (a) => { });

            ThreadingUtil.RunOnUiThread(() =>
            {
                AlertUtil.PresentAlert(alertBuilder.Build());
            });
            return;
        }

        // The async handlers are started without being awaited, so this method returns before they
        // finish and each one manages the busy spinner itself.
        switch (this.FormState)
        {
            case AuthFormState.CreateAccount:
                this.CreateAccountAsync(email, password, firstName, lastName, optInChecked);
                break;
            case AuthFormState.Login:
                this.LoginAsync(email, password);
                break;
            case AuthFormState.ResetPassword:
                this.ResetPasswordAsync(email);
                break;
            case AuthFormState.CheckEmail:
                this.LoginPromptClick();
                break;
            default:
                this.EmailContinueAsync(email);
                break;
        }
    }

    /// <summary>
    /// If an account exists for the address, the step moves to Login; otherwise it moves to
    /// CreateAccount. Because lookup errors return false, a failed lookup also leads to the
    /// create-account form.
    /// </summary>
    public virtual async Task EmailContinueAsync(string email)
    {
        if (!this.HasValidEmail)
            return;

        this.IsBusy(true);

        var exists = await this.CheckEmailForAccountAsync(email);
        if (exists)
        {
            this.FormState = AuthFormState.Login;
        }
        else
        {
            this.FormState = AuthFormState.CreateAccount;
            // The checklist must be ready before the create form shows; if the first fetch left no
            // rules, the fetch is tried once more here.
            await this.passwordReqsTask;
            if (this.PasswordRegexes == null || this.PasswordRegexes.Count == 0)
            {
                await InitializePasswordRequirements();
            }
        }

        this.IsBusy(false);
        // Passing true asks the view to focus the password field for the next step.
        this.UpdateUI(true);
    }


    /// <summary>
    /// Returns true only when the service reports the address as in use; a missing service or any
    /// exception gives false.
    /// </summary>
    public virtual async Task<bool> CheckEmailForAccountAsync(string email)
    {
        if (this.AuthService == null)
        {
            ReportingUtil.ReportException(new Exception(), "Unable to get AuthService in CheckEmailForAccountAsync");
            return false;
        }

        try
        {
            var emailRegResult = await this.AuthService.CheckEmailStatusAsync(email);
            return emailRegResult.IsEmailInUse;
        }
        catch (Exception ex)
        {
            ReportingUtil.ReportException(ex, "Failed to get email status in Auth");
        }

        return false;
    }


    /// <summary>
    /// Requires a valid email and a gap of at least forgotCooldown since the last request. Send
    /// failures are only reported, and the form still moves to CheckEmail.
    /// </summary>
    public virtual async Task ResetPasswordAsync(string email)
    {
        if (this.AuthService == null)
        {
            return;
        }

        if (!this.HasValidEmail)
            return;

        // With no earlier request, the tick-1 date makes the gap years long, so the first call
        // passes. Example: a request at 10.0 s and a tap at 10.4 s give 400 ms, which is under
        // 600, so the tap is ignored.
        var timeSinceLastForgotPassword = DateTime.Now.Subtract(this.lastForgotPassword ?? new DateTime(1));
        if (timeSinceLastForgotPassword.TotalMilliseconds < forgotCooldown)
            return;

        // The timestamp is stored before sending, so a second tap within the window is dropped
        // while the request is still in flight.
        this.lastForgotPassword = DateTime.Now;
        this.IsBusy(true);
        try
        {
            var passwordSettings = Locator.Get<PasswordRecoverySettings>();
            await this.AuthService.SendForgotPasswordRequestAsync(email, passwordSettings);
        }
        catch (Exception ex)
        {
            ReportingUtil.ReportException(ex, "Exception sending forgot password email");
        }

        this.IsBusy(false);
        this.FormState = AuthFormState.CheckEmail;
        this.UpdateUI(false);
    }

    public virtual async Task LoginAsync(string email, string password)
    {
        if (this.AuthService == null)
        {
            return;
        }

        var timeSinceLastLoginAttempt = DateTime.Now.Subtract(this.lastLoginAttempt ?? new DateTime(1));
        // The call is dropped when it comes within loginCooldown of the last attempt or when
        // either field is blank. These returns happen before the spinner is shown.
        if (timeSinceLastLoginAttempt.TotalMilliseconds < loginCooldown || string.IsNullOrWhiteSpace(email) || string.IsNullOrWhiteSpace(password))
        {
            return;
        }

        this.IsBusy(true);
        email = email.Trim(); // iOS Keyboard seems to add a trailing space

        try
        {
            await this.AuthService.AuthenticateUserAsync(email, password, null);
            // Success is judged by asking IsAuthenticated after the call, not by the call's own
            // result; a false answer shows the login error text.
            if (await this.AuthService.IsAuthenticated())
            {
                this.OnAuthenticationSuccessAsync();
            }
            else
            {
                ThreadingUtil.RunOnUiThread(this, () =>
                {
                    this.ViewManager.ShowLoginError(TextResource.LoginErrorMsg);
                });
            }
        }
        catch (Exception ex)
        {
            ErrorUtil.HandleError(new GeneralException("Error", ex), string.Empty);
        }

        // Here the cooldown counts from when the attempt finished, unlike the reset flow, which
        // stamps the time before sending.
        this.lastLoginAttempt = DateTime.Now;
        this.IsBusy(false);
    }

    protected virtual async Task UpdateSalesForceContactIDAsync()
    {
        // No await happens here, so the task is already complete when it returns.
        this.ViewManager.UpdateMarketingCloudID();
    }

    protected virtual void SetCompleteProfileReminder()
    {
        // Stores a true flag under CompleteProfileKey in the secure cache. If no cache is
        // registered, the reminder is skipped; the insert is not awaited.
        var cache = Locator.Get<ISecureBlobCache>();
        if (cache is null)
            return;

        cache.InsertObject<bool>(CompleteProfileKey, true);
    }

    public virtual async Task CreateAccountAsync(string email, string password, string firstName, string lastName, bool optInChecked)
    {
        // Only the password and email are checked here; the names are enforced only through the
        // Continue button state.
        if (!this.HasValidPassword || !this.HasValidEmail)
            return;

        if (this.AuthService == null)
        {
            return;
        }

        this.IsBusy(true);

        // The country comes from reverse geocoding the device location; any failure or missing
        // code keeps DefaultCountry.
        string countryCode = DefaultCountry;
        try
        {
            var placemark = await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource());
            if (placemark?.CountryCode != null)
                countryCode = placemark.CountryCode;
        }
        catch (Exception)
        {
        }

        try
        {
            // The address is checked again when the form is submitted. If it is taken, the view
            // shows the email error, for which EmailErrorMsg now gives the in-use text, and the
            // spinner is cleared on the UI thread before returning.
            this.EmailInUse = await this.CheckEmailForAccountAsync(email);
            if (this.EmailInUse)
            {
                ThreadingUtil.RunOnUiThread(this, () =>
                {
                    this.ViewManager.ShowClearInvalidEmailError(false);
                    this.IsBusy(false);
                });
                return;
            }

            var profile = new UserProfile
            {
                Username = null,
                EmailAddress = email,
                FirstName = firstName,
                LastName = lastName,
                Gender = Gender.Unspecified
            };

            // An address is attached only when a country code is present.
            if (!string.IsNullOrWhiteSpace(countryCode))
            {
                profile.Address = new UserProfileAddress
                {
                    Country = countryCode
                };
            }

            await this.AuthService.CreateUserAsync(email, password, profile, null);
        }
        catch (Exception ex)
        {
            ReportingUtil.ReportException(ex, "Exception creating an account");
        }

        // Creation is judged by IsAuthenticated, so this check also runs after an exception above.
        // The opt-in is sent only for a signed-in new user.
        if (await this.AuthService.IsAuthenticated())
        {
            if (optInChecked)
            {
                await SendCustomerEmailOptInAsync(email);
            }

            // The profile reminder is stored before OnAuthenticationSuccessAsync navigates away.
            SetCompleteProfileReminder();
            this.OnAuthenticationSuccessAsync();
        }
        else
        {
            // Still not authenticated after creation: show an alert and stay on the form.
            Console.WriteLine("[DEBUG] Failed to authenticate post-account create");
            var alertBuilder = new Alert.Builder();
            alertBuilder
                .SetTitle("Account Not Created")
                .SetMessage("We couldn't create your account. Please try again.")
                .AddAction("Close", AlertActionStyle.Destructive, (a) => { });

            ThreadingUtil.RunOnUiThread(() =>
            {
                AlertUtil.PresentAlert(alertBuilder.Build());
            });
        }

        this.IsBusy(false);
    }

    public virtual void LoginPromptClick()
    {
        this.FormState = AuthFormState.Login;
        this.UpdateUI(false);
    }

    public virtual void ForgotPasswordLinkClick()
    {
        this.FormState = AuthFormState.ResetPassword;
        this.UpdateUI(false);
    }

    public virtual void ContinueAsGuestClick()
    {

    }

    /// <summary>
    /// On the email step Back closes the view; from any other step it returns to the email step.
    /// UpdateUI runs in both cases.
    /// </summary>
    public virtual void BackBtnClick()
    {

        switch (this.FormState)
        {
            case AuthFormState.EmailInputForm:
                this.ViewManager?.Close();
                break;
            default:
                this.FormState = AuthFormState.EmailInputForm;
                break;
        }

        this.UpdateUI(false);
    }

    /// <summary>
    /// Sends the opt-in with empty extra fields; failures are reported and do not affect sign-in.
    /// </summary>
    protected async Task SendCustomerEmailOptInAsync(string email)
    {
        if (this.AuthService == null)
        {
            return;
        }

        try
        {
            await this.AuthService.SendCustomerOptInAsync(email, string.Empty, string.Empty);
        }
        catch (Exception ex)
        {
            ReportingUtil.ReportException(ex, "Exception while submitting email Opt-In");
        }
    }

    public virtual void IsBusy(bool showSpinner)
    {
        // Spinner changes are posted to the UI thread, and a null view manager is ignored.
        ThreadingUtil.RunOnUiThread(this, () => this.ViewManager?.IsBusy(showSpinner));
    }

    public virtual void ValidatePassword(string password)
    {
        // Outside create mode, any non-blank password is enough to log in, and the login error is
        // cleared as the user types.
        this.HasPassword = !string.IsNullOrWhiteSpace(password);

        if (this.FormState != AuthFormState.CreateAccount)
        {
            ThreadingUtil.RunOnUiThread(this, () =>
            {
                this.ViewManager.ShowLoginError(string.Empty);
            });
            this.CheckEnableContinueBtn();
            return;
        }

        // With no policy loaded there is nothing to check, so the password is accepted.
        if(this.PasswordRegexes == null)
        {
            this.HasValidPassword = true;
            this.CheckEnableContinueBtn();
            return;
        }

        int matched = this.UpdatePasswordChecklist(password); 

        string strengthHTML = TextResource.PasswordWeak;
        var meterState = StrengthMeterState.Weak;
        // All rules matched gives Good, one or none gives VeryWeak, and anything between gives
        // Weak. With four rules, 3 matches give Weak and 1 gives VeryWeak; with zero rules, 0
        // equals the count, so the result is Good.
        if (matched == PasswordRegexes.Count)
        {
            strengthHTML = TextResource.PasswordGood;
            meterState = StrengthMeterState.Good;
        }
        else if (matched <= 1)
        {
            strengthHTML = TextResource.PasswordVeryWeak;
            meterState = StrengthMeterState.VeryWeak;
        }

        ThreadingUtil.RunOnUiThread(this, () =>
        {
            // The last argument tells the view whether the field is empty.
            this.ViewManager.ShowInvalidPasswordErrors(this.PasswordChecklist, strengthHTML, meterState, string.IsNullOrEmpty(password));
        });
        this.CheckEnableContinueBtn();
    }

    /// <summary>
    /// Returns how many rules the password meets, and sets HasValidPassword only when none fail.
    /// The first call compiles one regex per policy and builds PasswordChecklist. Later calls
    /// rematch those cached regexes, so rules fetched afterwards are not picked up.
    /// </summary>
    public virtual int UpdatePasswordChecklist(string password)
    {
        bool hasValidPW = true;
        int passed = 0;
        if (this.PasswordChecklist == null)
        {
            this.PasswordChecklist = new List<PasswordChecklistItem>();
            foreach (var passwordPolicy in this.PasswordRegexes)
            {
                // Null policies are skipped and get no checklist item.
                if (passwordPolicy is not null)
                {
                    var reqRegex = new Regex(passwordPolicy.PolicyRegularExpression);
                    var requirementMet = reqRegex.IsMatch(password);
                    if (requirementMet)
                    {
                        ++passed;
                    }
                    else
                    {
                        hasValidPW = false;
                    }

                    this.PasswordChecklist.Add(new PasswordChecklistItem()
                    {
                        ReqRegex = reqRegex,
                        RequirementMet = requirementMet,
                        RequirementString = passwordPolicy.PolicyDescription
                    });
                }
            }
        }
        else
        {
            foreach (var checklistItem in this.PasswordChecklist)
            {
                checklistItem.RequirementMet = checklistItem.ReqRegex.IsMatch(password);
                if (checklistItem.RequirementMet)
                {
                    ++ passed;
                }
                else
                {
                    hasValidPW = false;
                }
            }
        }

        this.HasValidPassword = hasValidPW;
        return passed;
    }

    /// <summary>
    /// Starts from valid and clears EmailInUse, then fails fast on a missing '@' before running the
    /// EmailValidator, which is created on first use. The result shows or clears the error and
    /// enables Continue directly, without going through CheckEnableContinueBtn.
    /// </summary>
    public virtual void ValidateEmail(string emailAddress)
    {
        this.HasValidEmail = true;
        this.EmailInUse = false;

        if (!emailAddress.Contains("@"))
        {
            this.HasValidEmail = false;
        }

        if (this.HasValidEmail)
        {
            if (this.Validator == null)
            {
                this.Validator = new EmailValidator();
            }

            var validationRes = this.Validator.ValidateValue(emailAddress);
            this.HasValidEmail = validationRes == ValidationReason.Valid;
        }

        ThreadingUtil.RunOnUiThread(this, () =>
        {
            this.ViewManager.ShowClearInvalidEmailError(this.HasValidEmail);
            this.ViewManager.EnableContinueBtn(this.HasValidEmail);
        });
    }

    /// <summary>
    /// Runs after a confirmed sign-in. It updates an ID through the view manager, then refreshes
    /// push settings with the profile Guid when both services and a profile exist. It then clears
    /// the spinner, navigates to the play tab, and only then runs OnSuccessAction.
    /// </summary>
    protected virtual async Task OnAuthenticationSuccessAsync()
    {
        await this.UpdateSalesForceContactIDAsync();
        var pushService = Locator.Get<IPushService>();

        if (this.AuthService is not null && pushService is not null)
        {
            var profile = await this.AuthService.GetUserProfileAsync();
            if (profile is not null)
            {
                await pushService.UpdateUserSettings(profile.Guid);
            }
        }

        IsBusy(false);
        this.NavigationService.NavigateToPlayTab();
        this.OnSuccessAction?.Invoke();
    }

    public virtual void ValidateFirstName(string name)
    {
        // A name only needs one non-whitespace character to count as present.
        this.HasFirstName = !string.IsNullOrWhiteSpace(name);
        ThreadingUtil.RunOnUiThread(this, () =>
        {
            this.ViewManager.ShowClearFirstNameError(this.HasFirstName);
        });
        this.CheckEnableContinueBtn();
    }

    public virtual void ValidateLastName(string name)
    {
        this.HasLastName = !string.IsNullOrWhiteSpace(name);
        ThreadingUtil.RunOnUiThread(this, () =>
        {
            this.ViewManager.ShowClearLastNameError(this.HasLastName);
        });
        this.CheckEnableContinueBtn();
    }

    /// <summary>
    /// Create needs both names, a valid email and a password meeting all rules. Login needs a valid
    /// email and any password, and check-email is always enabled. Other steps, including reset,
    /// need only a valid email.
    /// </summary>
    protected virtual void CheckEnableContinueBtn()
    {
        bool enabled = false;
        switch (this.FormState)
        {
            case AuthFormState.CreateAccount:
                enabled = this.HasLastName && this.HasFirstName && this.HasValidEmail && this.HasValidPassword;
                break;
            case AuthFormState.Login:
                enabled = this.HasValidEmail && this.HasPassword;
                break;
            case AuthFormState.CheckEmail:
                enabled = true;
                break;
            default:
                enabled = this.HasValidEmail;
                break;
        }

        ThreadingUtil.RunOnUiThread(this, () =>
        {
            this.ViewManager.EnableContinueBtn(enabled);
        });
    }

}

/// <summary>
/// One policy rule shown to the user: its description, its compiled regex, and whether the password
/// met it at the last check.
/// </summary>
[DebuggerDisplay("{RequirementString}")]
public class PasswordChecklistItem
{
    public string RequirementString { get; set; }
    public Regex ReqRegex { get; set; }
    public bool RequirementMet { get; set; }
}
