/*
 * Edits the customer's own profile. UpdateProfile runs on a background task: it checks sign-in,
 * sanitizes and validates the fields, sends the profile to the authentication service and stores
 * the profile that comes back. Validation failures, recognized API errors and other exceptions
 * each go to a different view-manager callback. The email and username captured in DidSetProfile
 * let validation skip remote availability checks for values that have not changed.
 */
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using CyleRa.Social.ViewModels.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
  public class CustomerProfileEditViewModel : CustomerProfileViewModel
  {
    protected readonly ICustomerProfileEditViewManager profileEditViewManager;
    protected readonly CustomerProfileValidationService profileValidationService;
    /// <summary>
    /// Set before the task starts and cleared on each exit path inside it, so repeated calls while
    /// an update is running return at once.
    /// </summary>
    protected volatile bool isUpdating;

    /// <summary>
    /// These three dates are computed once, when the type is initialized, from the current UTC
    /// date. MaximumAge is the earliest of them, 100 years back.
    /// </summary>
    public static DateTime DateOfBirthDefault = DateTime.UtcNow.Date.AddYears(-35);

    public static DateTime DateOfBirthMinimumAge = DateTime.UtcNow.Date.AddYears(-18);

    public static DateTime DateOfBirthMaximumAge = DateTime.UtcNow.Date.AddYears(-100);

    protected string OriginalEmailAddress { get; private set; }
    protected string OriginalUsername { get; private set; }

    /// <summary>
    /// Dashes are trimmed before the blank check, so a value made only of dashes counts as missing.
    /// For example, FirstName "--" trims to an empty string and makes this true. A null Profile or
    /// Address also makes it true.
    /// </summary>
    public virtual bool IsMissingRequiredFields => !(
          !string.IsNullOrWhiteSpace(Profile?.FirstName?.Trim('-'))
        && !string.IsNullOrWhiteSpace(Profile?.LastName?.Trim('-'))
        && !string.IsNullOrWhiteSpace(Profile?.Address?.Line1?.Trim('-'))
        && !string.IsNullOrWhiteSpace(Profile?.Address?.City?.Trim('-'))
        && !string.IsNullOrWhiteSpace(Profile?.Address?.StateProvinceCode?.Trim('-'))
        && !string.IsNullOrWhiteSpace(Profile?.Address?.PostalCode?.Trim('-'))
        && !string.IsNullOrWhiteSpace(Profile?.Address?.Country?.Trim('-')));

    public bool ValidateAddressAndCity { get; set; }

    public System.Action LinkAccountAction { get; set; }
    public bool ShowHandicap { get; set; }

    public CustomerProfileEditViewModel(
      ICustomerProfileEditViewManager profileEditViewManager,
      CustomerProfileValidationService profileValidationService,
      bool validateAddressAndCity = true,
      System.Action linkAccountAction = null,
      bool showHandicap = false)
      : base(profileEditViewManager, profileValidationService?.authenticationService)
    {
      this.profileEditViewManager = profileEditViewManager ?? throw new ArgumentNullException(nameof(profileEditViewManager));
      this.profileValidationService = profileValidationService ?? throw new ArgumentNullException(nameof(profileValidationService));
      ValidateAddressAndCity = validateAddressAndCity;
      LinkAccountAction = linkAccountAction;
      ShowHandicap = showHandicap;
    }

    public virtual void UpdateProfile()
    {
      if (isUpdating)
      {
        return;
      }

      isUpdating = true;
      _ = Task.Run(async () =>
      {
        profileEditViewManager.IsBusy(this, true);
        try
        {
          bool isSignedIn = await IsAuthenticated();
          if (!isSignedIn)
          {
            isUpdating = false;
            profileEditViewManager.OnNotAuthenticated();
            profileEditViewManager.IsBusy(this, false);
            return;
          }

          SanitizeProfile();

          bool isValid = await ValidateProfile();
          if (!isValid)
          {
            isUpdating = false;
            profileEditViewManager.IsBusy(this, false);
            return;
          }

          UserProfile updatedProfile = await authenticationService
            .UpdateUserProfileAsync(Profile);

          // SetProfile throws if the service returned null, and the catch below handles it. On
          // success, DidSetProfile refreshes the original email and username.
          SetProfile(updatedProfile);

          profileEditViewManager.OnCustomerProfileUpdateSuccess();
        }
        catch (Exception e)
        {
          // IsApiError decides whether the exception maps to field errors. With the base
          // implementation it returns false, so the exception goes to OnError. A
          // HandledApiException thrown by the username check also arrives here.
          if (profileValidationService.IsApiError(e, out string message, out IList<UserProfileField> errors))
          {
            profileEditViewManager.OnCustomerProfileUpdateFailed(message, errors);
          }
          else
          {
            profileEditViewManager.OnError(this, e);
          }
        }

        isUpdating = false;
        profileEditViewManager.IsBusy(this, false);
      });
    }

    /// <summary>
    /// Only first name, last name and city are passed through Truncate with their configured
    /// limits. Null values stay null, and a null Address is skipped.
    /// </summary>
    protected virtual void SanitizeProfile()
    {
      if (Profile == null)
      {
        ThrowProfileNullException();
      }

      Profile.FirstName = Profile.FirstName
        ?.Truncate(ResourceUtil.NameFieldMaxCharCount);

      Profile.LastName = Profile.LastName
        ?.Truncate(ResourceUtil.NameFieldMaxCharCount);

      if (Profile.Address != null)
      {
        Profile.Address.City = Profile.Address.City
          ?.Truncate(ResourceUtil.CityFieldMaxCharCount);
      }
    }

    protected virtual async Task<bool> ValidateProfile()
    {
      if (Profile == null)
      {
        ThrowProfileNullException();
      }

      if (Profile.Address == null)
      {
        // A missing address is replaced by an empty one, so the field checks below can read it
        // without null checks.
        Profile.Address = new UserProfileAddress();
      }

      // Every check below runs whether or not earlier ones failed, so all invalid fields are
      // reported together. The messages list only gets text from the email and username checks.
      List<UserProfileField> errors = new List<UserProfileField>();
      List<string> messages = new List<string>();

      string countryCode = Profile.Address.Country ?? string.Empty;

      // State or province is required only for countries in the enabled list. Postal code is
      // required unless the country is in the disabled list. A null country is looked up as the
      // empty string.
      bool isStateProvinceRequired = ResourceUtil.StateProvinceEnabledForCountries
        .Contains(countryCode);

      bool isPostalCodeRequired = !ResourceUtil.PostalCodeDisabledForCountries
        .Contains(countryCode);

      if (!isStateProvinceRequired)
      {
        // A field that is not required is overwritten with Resource.EmptyValueWorkaround before it
        // is read and validated.
        Profile.Address.StateProvinceCode = Resource.EmptyValueWorkaround;
      }

      if (!isPostalCodeRequired)
      {
        Profile.Address.PostalCode = Resource.EmptyValueWorkaround;
      }

      string stateProvinceCode = Profile.Address.StateProvinceCode;

      string postalCode = Profile.Address.PostalCode;

      // [ FirstName ]
      if (!profileValidationService.IsNameValid(Profile.FirstName, isRequired: true))
      {
        errors.Add(UserProfileField.FirstName);
      }

      // [ LastName ]
      if (!profileValidationService.IsNameValid(Profile.LastName, isRequired: true))
      {
        errors.Add(UserProfileField.LastName);
      }

      // [ DateOfBirth ]
      if (!profileValidationService.IsDateOfBirthValid(Profile.DateOfBirth, isRequired: false))
      {
        // A date-of-birth failure is reported under the OverEighteen field. A missing date is
        // allowed because isRequired is false.
        errors.Add(UserProfileField.OverEighteen);
      }

      // [ PhoneNumber ]
      if (!profileValidationService.IsPhoneNumberValid(Profile.PhoneNumber, isRequired: false))
      {
        errors.Add(UserProfileField.PhoneNumber);
      }

      // [ AddressLine1 ]
      if (!profileValidationService.IsAddressValid(Profile.Address.Line1, ValidateAddressAndCity))
      {
        errors.Add(UserProfileField.AddressLine1);
      }

      // [ AddressLine2 ]
      if (!profileValidationService.IsAddressValid(Profile.Address.Line2, false))
      {
        errors.Add(UserProfileField.AddressLine2);
      }

      // [ Country ]
      if (!profileValidationService.IsCountryValid(countryCode, isRequired: true))
      {
        errors.Add(UserProfileField.Country);
      }

      // [ StateProvinceCode ]
      if (!profileValidationService.IsStateProvinceValid(stateProvinceCode, countryCode, isStateProvinceRequired))
      {
        errors.Add(UserProfileField.StateOrProvince);
      }

      // [ PostalCode ]
      if (!profileValidationService.IsPostalCodeValid(postalCode, countryCode, isPostalCodeRequired))
      {
        errors.Add(UserProfileField.PostalCode);
      }

      // [ City ]
      if (!profileValidationService.IsCityValid(Profile.Address.City, isRequired: ValidateAddressAndCity))
      {
        errors.Add(UserProfileField.City);
      }

      // [ EmailAddress ]
      string emailAddress = Profile.EmailAddress ?? string.Empty;
      // The remote email check runs only when the value differs from the one captured in
      // DidSetProfile. Because a null email becomes the empty string, a null original paired with
      // a null current value still counts as changed.
      if (!Equals(OriginalEmailAddress, emailAddress))
      {
        (bool IsEmailValid, IList<string> messages) emailValid = await profileValidationService.IsEmailAddressValid(emailAddress);
        if (!emailValid.IsEmailValid)
        {
          messages.AddRange(emailValid.messages);
          errors.Add(UserProfileField.EmailAddress);
        }
      }

      // [ Username ]
      string username = Profile.Username ?? string.Empty;
      if (!Equals(OriginalUsername, username))
      {
        (bool IsUsernameValid, IList<string> messages) usernameValid = await profileValidationService.IsUsernameValid(username);
        if (!usernameValid.IsUsernameValid)
        {
          messages.AddRange(usernameValid.messages);
          errors.Add(UserProfileField.Username);
        }
      }

      //Handicap
      if (!profileEditViewManager.ValidHandicap())
      {
        // Handicap validity is decided by the view manager, not by the validation service.
        errors.Add(UserProfileField.HandicapIndex);
      }
      bool hasErrors = errors.Count > 0;
      // [ !HasErrors ]
      if (hasErrors)
      {
        // Set customer validation error
        profileEditViewManager.OnCustomerProfileValidationFailed(messages, errors);
      }

      return !hasErrors;
    }

    protected override void DidSetProfile()
    {
      base.DidSetProfile();

      OriginalEmailAddress = Profile.EmailAddress;
      OriginalUsername = Profile.Username;
    }
  }
}
