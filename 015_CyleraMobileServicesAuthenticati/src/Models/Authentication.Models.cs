/*
 * Plain data models exchanged with the authentication API: tokens, credentials, opt-in and
 * password-recovery settings, user profiles with addresses, and handicap providers. Most are
 * mutable property bags. AuthenticationCredentials and PasswordPolicyRegex take their values only
 * through constructors. UserProfile derives its combined handicap and handicap display values from
 * separately stored primary and manual ones.
 */
namespace Cylera.Mobile.Services.Authentication.Models;

using CyleRa.Mobile.Models.Enumerations;

public class ApiToken
{
    public DateTime CreationDate { get; set; }
    public string? Value { get; set; }
}

public class AuthenticationCredentials
{
    /// <summary>
    /// Private setters make the constructor the only place these are set, although the properties
    /// are declared nullable.
    /// </summary>
    public string? Username { get; private set; }
    public string? Password { get; private set; }

    public AuthenticationCredentials(string username, string password)
    {
        Username = username;
        Password = password;
    }
}

public class CustomerOptInSettings
{
    /// <summary>
    /// null! suppresses nullable warnings, but these four values really are null until assigned.
    /// </summary>
    public string PostalCode { get; set; } = null!;
    public string StateProvince { get; set; } = null!;
    public string Source { get; set; } = null!;
    public string SourceType { get; set; } = null!;

    /// <summary>
    /// Business Unit ID corresponds directly with the course ID for the current course where the user is on.
    /// </summary>
    public int BusinessUnitID { get; set; }
}

public class EmailStatus
{
    public bool IsEmailInUse { get; set; }
}

public class PasswordPolicyRegex
{
    public PasswordPolicyRegex(string policyDescription, string policyRegularExpression)
    {
        PolicyDescription = policyDescription;
        PolicyRegularExpression = policyRegularExpression;
    }

    public string PolicyDescription { get; private set; }
    /// <summary>
    /// Kept as plain text; nothing here compiles or checks the pattern.
    /// </summary>
    public string PolicyRegularExpression { get; private set; }
}

public class PasswordRecoverySettings
{
    public string? ForgotPasswordUrl { get; set; }
    public string? ResetPasswordUrl { get; set; }
    public string? LoginUrl { get; set; }
    public string? TitleValidationErrorText { get; set; }
    public string? ValidationErrorText { get; set; }
    public string? TitleErrorText { get; set; }
    public string? GeneralErrorText { get; set; }
    public string? TitleSuccessText { get; set; }
    public string? SuccessText { get; set; }
}

public class UserProfile
{
    public string? Guid { get; set; }
    public string? Username { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public Gender? Gender { get; set; }
    public DateTime? DateOfBirth { get; set; }
    public string? PhoneNumber { get; set; }
    public string? EmailAddress { get; set; }
    public UserProfileAddress? Address { get; set; }

    public float? ManualHandicap { get; set; }
    public float? PrimaryHandicap { get; set; }
    /// <summary>
    /// Reads prefer PrimaryHandicap and fall back to ManualHandicap, while writes change only
    /// ManualHandicap. For example, if PrimaryHandicap is 12.4 and 10 is assigned, Handicap still
    /// reads 12.4.
    /// </summary>
    public float? Handicap {
        get => PrimaryHandicap ?? ManualHandicap;
        set => ManualHandicap = value;
    }

    /// <summary>
    /// Returns false when Gender is null, because a null nullable enum never equals Male.
    /// </summary>
    public bool IsMale => Gender == CyleRa.Mobile.Models.Enumerations.Gender.Male;

    public string? PrimaryHandicapDisplay { get; set; }
    public string? ManualHandicapDisplay { get; set; }
    /// <summary>
    /// Uses the same precedence as Handicap, but for display strings. Reads return the primary
    /// string, then the manual one, and writes go only to ManualHandicapDisplay.
    /// </summary>
    public string? HandicapDisplay {
        get => (PrimaryHandicapDisplay ?? ManualHandicapDisplay);
        set => ManualHandicapDisplay = value;
    }
}

public class UserProfileAddress
{
    public string? Line1 { get; set; }
    public string? Line2 { get; set; }
    public string? City { get; set; }
    public string? StateProvince { get; set; }
    public string? StateProvinceCode { get; set; }
    public string? PostalCode { get; set; }
    public string? Country { get; set; }
}

/// <summary>
/// The explicit numbers keep stored or transmitted values tied to the same providers even if
/// members are reordered.
/// </summary>
public enum HandicapIndexProvider
{
    SelfReported = 0,
    GolfLinkAustralia = 1,
    CyleRaCompete = 2,
    USGA = 3
}
