/*
 * Validates customer profile fields. Each synchronous check hands one value to its own validator
 * object and maps the resulting ValidationReason to a bool through IsValid. The email, password
 * and username checks are asynchronous because they also query the authentication service, and the
 * username check first runs the inherited obscenity filter. Failed service responses in the
 * password and username checks are thrown as HandledApiException. The Is...ApiError predicates
 * sort a server error code and message by profile field.
 */
using CyleRa.Mobile.Models.WebFaults;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Mobile.Validation.Data.Validators;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
  public class CustomerProfileValidationService : BaseProfileValidationService
  {
    /// <summary>
    /// Public so CustomerProfileEditViewModel can pass the same authentication service to its base
    /// class.
    /// </summary>
    public readonly IAuthenticationService authenticationService;
    /// <summary>
    /// Each field has one validator instance, created with the service and reused for every call.
    /// </summary>
    protected PersonNameValidator nameValidator = new PersonNameValidator();
    protected LegalAgeValidator legalAgeValidator = new LegalAgeValidator();
    protected PhoneNumberValidator phoneValidator = new PhoneNumberValidator();
    protected AddressValidator addressValidator = new AddressValidator();
    protected CountryValidator countryValidator = new CountryValidator();
    protected StateValidator stateValidator = new StateValidator();
    protected ZipCodeValidator zipCodeValidator = new ZipCodeValidator();
    protected CityNameValidator cityValidator = new CityNameValidator();
    public CustomerProfileValidationService(IAuthenticationService authenticationService, IObscenityFilterService obscenityFilter) : base(obscenityFilter)
    {
      this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
    }

    /// <summary>
    /// Every field check goes through the virtual IsValid, so a subclass can change what counts as
    /// passing for all fields at once.
    /// </summary>
    public virtual bool IsNameValid(string name, bool isRequired = true)
    {
      ValidationReason reason = nameValidator.ValidateValue(name, isRequired);
      return IsValid(reason);
    }

    public virtual bool IsDateOfBirthValid(DateTime? dateOfBirth, bool isRequired = true)
    {
      // A null date is passed as default(DateTime). Whether that passes depends on isRequired and
      // the validator.
      ValidationReason reason = legalAgeValidator.ValidateValue(dateOfBirth ?? default, isRequired, null);
      return IsValid(reason);
    }

    public virtual bool IsPhoneNumberValid(string phoneNumber, bool isRequired = true)
    {
      ValidationReason reason = phoneValidator.ValidateValue(phoneNumber, isRequired);
      return IsValid(reason);
    }

    public virtual bool IsAddressValid(string addressLine, bool isRequired = true)
    {
      // The third argument is null here, while the state and postal code checks pass the country
      // code in that position.
      ValidationReason reason = addressValidator.ValidateValue(addressLine, isRequired, null);
      return IsValid(reason);
    }

    public virtual bool IsCountryValid(string countryCode, bool isRequired = true)
    {
      ValidationReason reason = countryValidator.ValidateValue(countryCode, isRequired);
      return IsValid(reason);
    }

    public virtual bool IsStateProvinceValid(string stateProvinceCode, string countryCode, bool isRequired = true)
    {
      ValidationReason reason = stateValidator.ValidateValue(stateProvinceCode, isRequired, countryCode);
      return IsValid(reason);
    }

    public virtual bool IsPostalCodeValid(string postalCode, string countryCode, bool isRequired = true)
    {
      ValidationReason reason = zipCodeValidator.ValidateValue(postalCode, isRequired, countryCode);
      return IsValid(reason);
    }

    public virtual bool IsCityValid(string city, bool isRequired = true)
    {
      ValidationReason reason = cityValidator.ValidateValue(city, isRequired);
      return IsValid(reason);
    }

    public virtual bool IsValid(ValidationReason reason)
    {
      // [ Reason == ValidationReason.Valid ]
      return reason == ValidationReason.Valid;
    }

    public virtual async Task<(bool isEmailValid, IList<string> messages)> IsEmailAddressValid(string email)
    {
      bool valid = false;
      IList<string> messages = new List<string>();

      // A badly formed address returns false with no messages and never reaches the service. Only
      // a well-formed address is checked for existing use.
      ValidationReason emailReason = new EmailValidator().ValidateValue(email);

      // [ Reason == ValidationReason.Valid ]
      if (emailReason == ValidationReason.Valid)
      {
        Cylera.Mobile.Services.Authentication.Models.EmailStatus isEmailInUse = await authenticationService
          .CheckEmailStatusAsync(email);

        // An address already in use gives false plus the in-use message.
        valid = !isEmailInUse.IsEmailInUse;
        if (!valid)
        {
          // [ Email in Use Error ]
          messages.Add(Resource.EmailAddressInUseError);
        }
      }

      return (valid, messages);
    }

    public virtual async Task<(bool isPasswordValid, IList<string> messages)> IsPasswordValid(string password)
    {
      bool valid = false;
      List<string> messages = new List<string>();

      // [ RetrieveRegexes ]
      Cylera.Mobile.Services.Common.Models.HttpQueryResponse<System.Collections.Generic.IEnumerable<Cylera.Mobile.Services.Authentication.Models.PasswordPolicyRegex>> regexes = await authenticationService
        .GetPasswordPolicyRegexesAsync();

      // A failed policy request throws instead of returning false, carrying the response status
      // and error.
      if (!regexes.Success)
      {
        throw new HandledApiException(regexes.StatusCode, regexes.Error);
      }
      // Policy expressions and their descriptions are kept in two parallel lists in the same
      // order. Both lists are null when the response has no result.
      List<string> regexList = regexes.Result?.Select(x => x.PolicyRegularExpression)
      .ToList();
      List<string> descriptionList = regexes.Result?.Select(x => x.PolicyDescription)
      .ToList();

      PasswordValidator validator = new PasswordValidator();
      ValidationReason reason = validator.ValidateValue(password, regexList, descriptionList, true);

      // [ Reason != ValidationReason.Valid ]
      if (reason != ValidationReason.Valid)
      {
        // On failure, the validator's ErrorMessages are copied into the returned messages.
        foreach (string description in validator.ErrorMessages)
        {
          messages.Add(description);
        }
      }
      else
      {
        valid = true;
      }

      return (valid, messages);
    }

    public virtual async Task<(bool isUsernameValid, IList<string> messages)> IsUsernameValid(string username)
    {
      bool valid = false;
      IList<string> messages = new List<string>();

      // There are three stages in order: format, obscenity filter, then an existence check with
      // the service. Each stage runs only if the earlier ones passed, so only the last two can add
      // a message.
      ValidationReason usernameReason = new UsernameValidator().ValidateValue(username);

      // [ Reason == ValidationReason.Valid ]
      if (usernameReason == ValidationReason.Valid)
      {
        // [ CheckObscenityFilter ]
        (bool filterPassed, int _) = await CheckObscenityFilter(username);

        if (!filterPassed)
        {
          // [ Username Obscene Wording ]
          messages.Add(Resource.UsernameWordingError);
        }
        else
        {
          Cylera.Mobile.Services.Common.Models.HttpQueryResponse<bool> status = await authenticationService
            .CheckIfUsernameExistAsync(username);

          // A failed existence request throws HandledApiException rather than reporting the name
          // as taken.
          if (!status.Success)
          {
            throw new HandledApiException(status.StatusCode, status.Error);
          }

          // The service returns true when the username already exists, so valid is its negation.
          valid = !status.Result;

          if (!valid)
          {
            // [ Username in Use Error ]
            messages.Add(Resource.UsernameInUseError);
          }
        }
      }

      return (valid, messages);
    }

    /// <summary>
    /// Each predicate needs both the expected error code and the field's keyword in the message.
    /// Contains(string) is an ordinal, case-sensitive match against the message as given.
    /// </summary>
    protected virtual bool IsUsernameApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.ValueAlreadyExist
        && messageLower.Contains(Resource.InputUsername);
    }

    protected virtual bool IsFirstNameApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputFirstName);
    }

    protected virtual bool IsLastNameApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputLastName);
    }

    protected virtual bool IsEmailAddressApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputEmail);
    }

    protected virtual bool IsPasswordApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputPassword);
    }

    protected virtual bool IsPhoneNumberApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputPhoneNumber);
    }

    protected virtual bool IsAddressApiError(ErrorCode code, string messageLower)
    {
      return code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputAddressLine1);
    }

    protected virtual bool IsCityApiError(ErrorCode code, string messageLower)
    {
      // InvalidAddressState is counted as a city error whatever the message says.
      return code == ErrorCode.InvalidAddressState
        || (code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputCity));
    }

    protected virtual bool IsZipCodeApiError(ErrorCode code, string messageLower)
    {
      // DetailedError is counted as a postal code error whatever the message says.
      return code == ErrorCode.DetailedError
        || (code == ErrorCode.InvalidInput
        && messageLower.Contains(Resource.InputPostalCode));
    }
  }
}
