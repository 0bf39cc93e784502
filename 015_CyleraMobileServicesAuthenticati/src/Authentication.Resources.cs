/*
 * Supplies the user-facing strings for the authentication screens as static properties. Each
 * property runs its English text through an optional, pluggable localizer every time it is read.
 * The host assigns an ILocalizer to the shared field. While that field is null, the English text
 * is returned unchanged.
 */
namespace Cylera.Mobile.Services.Authentication;

/// <summary>
/// Translates an English source string, which serves as the lookup key, into the current language.
/// Localize passes only the key, so comment always stays at its default of null.
/// </summary>
public interface ILocalizer
{
    string LocalizeString(string key, string? comment = null);
}

public static class Resources
{
    /// <summary>
    /// Shared, mutable translation hook. The properties are re-evaluated on every read and nothing
    /// is cached, so assigning a new localizer affects all later reads.
    /// </summary>
    public static ILocalizer? localizer;

    public static string Error => "Error".Localize();
    public static string AnUnknownErrorOccurred => "An unknown error occurred.".Localize();
    public static string InvalidLogin => "Invalid login.".Localize();
    public static string Success => "Success".Localize();

    public static string InvalidEmailAddress => "Invalid email address".Localize();

    public static string InvalidPhoneNumber => "Invalid phone number".Localize();

    /// <summary>
    /// Lowercases the already-localized text using the current culture. With no localizer set, this
    /// yields "invalid email address".
    /// </summary>
    public static string InvalidEmailAddressTitle => InvalidEmailAddress.ToLower();

    public static string CheckYourEmailTitle => "Check Your Email".Localize();

    public static string PleaseEnterValidEmailAddress => "Please enter a valid email address.".Localize();

    public static string CustomerDoesNotExist => "The customer does not exist or is inactive.".Localize();

    public static string YouWillReceiveAndEmailWithInstructions =>
        "You will receive an email with instructions shortly.".Localize();
    public static string YouHaveCreatedAnAccount => "You have created an account.".Localize();

    public static string EmailAddress => "Email Address".Localize();
    public static string Password => "Password".Localize();
    public static string Username => "Username".Localize();
    public static string FirstName => "First Name".Localize();
    public static string LastName => "Last Name".Localize();
    public static string Gender => "Gender".Localize();
    public static string DateOfBirth => "Date of Birth".Localize();
    public static string PhoneNumber => "Phone Number".Localize();
    public static string AddressLine1 => "Address Line 1".Localize();
    public static string Country => "Country".Localize();
    public static string PostalCode => "Postal Code".Localize();
    public static string StateOrProvince => "State, Province or County".Localize();
    public static string City => "City".Localize();
    public static string Handicap => "Handicap".Localize();
    public static string Account => "Account".Localize();
    public static string Personal => "Personal".Localize();
    public static string Location => "Location".Localize();

    public static string OK => "OK".Localize();
    public static string Select => "Select".Localize();
    public static string LogIn => "Log In".Localize();
    public static string Cancel => "Cancel".Localize();
    public static string ContinueAsGuest => "Continue as Guest".Localize();
    public static string Continue => "Continue".Localize();
    public static string CreateAccount => "Create Account".Localize();
    public static string ForgotPassword => "Forgot Password?".Localize();
    public static string UpdateProfile => "Update Profile".Localize();
    public static string EditProfile => "Edit Profile".Localize();

    public static string Error403Title => "Account Error".Localize();
    /// <summary>
    /// The embedded newlines, indentation and bullet characters are part of the lookup key, so a
    /// translation table must match them exactly.
    /// </summary>
    public static string Error403Message => "Your account is not allowed access to this workflow. Please attempt the following to resolve this issue:\n        • Log out and log back in\n        • Attempt a password reset\n        • Contact customer service to check the status of your account".Localize();

    /// <summary>
    /// This and the state placeholder below skip Localize, so they stay in English whatever
    /// localizer is set.
    /// </summary>
    public static string CountryPickerEmptyValue => "[Select a Country]";

    public static string StateProvincePickerEmptyValue => "[Select a State]";

    /// <summary>
    /// Private extension used by every localized property. A null localizer makes it the identity,
    /// so "OK" returns "OK".
    /// </summary>
    static string Localize(this string text) => localizer == null ? text : localizer.LocalizeString(text);
}
