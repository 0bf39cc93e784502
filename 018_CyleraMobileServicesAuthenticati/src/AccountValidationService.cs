/*
 * Validates account-registration input and turns failures into user-facing text. Each synchronous
 * Is…Valid check passes a value to a validator held in a field and reduces the resulting
 * ValidationReason to a bool through IsValid, so overriding IsValid changes all of them. The email
 * and username checks are async: they first run a local format check and only then ask the
 * authentication service whether the value is taken. The password check fetches the policy regexes
 * from the service before validating. The static GetErrorMessage and GetErrorDetails overloads map
 * AccountDataInput values to messages and join them using the shared ErrorPrefix and
 * ErrorSeparator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Mobile.Models.WebFaults;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Mobile.Validation.Data.Validators;
using PasswordValidator = CyleRa.Mobile.Validation.Data.Validators.PasswordValidator;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public class AccountValidationService
    {
        /// <summary>
        /// Set only by the constructor, which rejects null, so the async checks call it without a
        /// null check.
        /// </summary>
        public readonly IAuthenticationService authService = null;
        /// <summary>
        /// Each service object holds one set of validators and reuses them on every call; they are
        /// protected, so a subclass can replace them.
        /// </summary>
        protected PersonNameValidator nameValidator = new PersonNameValidator();
        protected LegalAgeValidator legalAgeValidator = new LegalAgeValidator();
        protected PhoneNumberValidator phoneValidator = new PhoneNumberValidator();
        protected AddressValidator addressValidator = new AddressValidator();
        protected CountryValidator countryValidator = new CountryValidator();
        protected StateValidator stateValidator = new StateValidator();
        protected ZipCodeValidator zipCodeValidator = new ZipCodeValidator();
        protected CityNameValidator cityValidator = new CityNameValidator();

        /// <summary>
        /// Static and settable, so a change applies to every caller in the process; GetErrorDetails
        /// puts it between messages and between the two parts of the combined overload.
        /// </summary>
        public static string ErrorSeparator { get; set; } = "\n";
        /// <summary>
        /// GetErrorDetails prepends this to each message; setting it to null, empty or whitespace
        /// turns prefixing off.
        /// </summary>
        public static string ErrorPrefix { get; set; } = "• ";

        public AccountValidationService(IAuthenticationService authService)
        {
            this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
        }

        public virtual bool IsNameValid(string name, bool isRequired = true) => IsValid(nameValidator.ValidateValue(name, isRequired));
        /// <summary>
        /// A null date of birth is replaced by default(DateTime), 1 January of year 1, so the
        /// legal-age validator decides what a missing value yields, required or not.
        /// </summary>
        public virtual bool IsDateOfBirthValid(DateTime? dateOfBirth, bool isRequired = true) => IsValid(legalAgeValidator.ValidateValue(dateOfBirth ?? new DateTime(), isRequired, null));
        public virtual bool IsPhoneNumberValid(string phoneNumber, bool isRequired = true) => IsValid(phoneValidator.ValidateValue(phoneNumber, isRequired));
        public virtual bool IsAddressValid(string addressLine, bool isRequired = true) => IsValid(addressValidator.ValidateValue(addressLine, isRequired, null));
        public virtual bool IsCountryValid(string countryCode, bool isRequired = true) => IsValid(countryValidator.ValidateValue(countryCode, isRequired));
        /// <summary>
        /// The country code is passed as extras, so the same state code can pass for one
        /// country and fail for another.
        /// </summary>
        public virtual bool IsStateProvinceValid(string stateProvinceCode, string countryCode, bool isRequired = true) => IsValid(stateValidator.ValidateValue(stateProvinceCode, isRequired, extras: countryCode));
        /// <summary>
        /// Like the state check, the postal code is checked with the country code as extras, so one
        /// code may pass for one country and fail for another.
        /// </summary>
        public virtual bool IsPostalCodeValid(string postalCode, string countryCode, bool isRequired = true) => IsValid(zipCodeValidator.ValidateValue(postalCode, isRequired, extras: countryCode));
        public virtual bool IsCityValid(string city, bool isRequired = true) => IsValid(cityValidator.ValidateValue(city, isRequired));
        /// <summary>
        /// Only ValidationReason.Valid counts as valid; every other reason is treated as a failure.
        /// </summary>
        public virtual bool IsValid(ValidationReason reason) => reason is ValidationReason.Valid;

        /// <summary>
        /// Checks if a string is a valid email address.
        /// </summary>
        /// <param name="email">E-mail address.</param>
        public virtual async Task<(bool isValid, IList<string> messages)> IsEmailAddressValid(string email)
        {
            bool valid = false;
            IList<string> messages = new List<string>();

            // The format is checked locally first, so a malformed address never triggers the
            // in-use lookup on the service.
            var reason = new EmailValidator().ValidateValue(email);

            if (reason == ValidationReason.Valid)
            {
                var status = await authService.CheckEmailStatusAsync(email);
                // A well-formed address is valid only when the service reports it is not in use,
                // and the returned list then stays empty.
                valid = !status.IsEmailInUse;

                if (!valid)
                {
                    messages.Add(AuthenticationModuleResource.EmailAddressInUseError);
                }
            }
            else
            {
                // A format failure yields the generic field message, for example "A valid email
                // address is required." with the default resources.
                messages.Add(GetErrorMessage(AccountDataInput.EmailAddress));
            }

            return (valid, messages);
        }

        public virtual async Task<(bool isValid, IList<string> messages)> IsPasswordValid(string password)
        {
            bool valid = false;
            List<string> messages = new List<string>();

            // The policy is fetched from the service on every call; a failed response is raised as
            // HandledApiException carrying its status code, not returned as an invalid result.
            var regexes = await authService.GetPasswordPolicyRegexesAsync();

            if (!regexes.Success)
            {
                throw new HandledApiException(regexes.StatusCode, regexes.Error);
            }

            // Both lists are projected from the same sequence in the same order, so the regex at
            // index i pairs with the description at index i; a null Result leaves both lists null.
            var regexList = regexes.Result?.Select(x => x.PolicyRegularExpression).ToList();
            var descriptionList = regexes.Result?.Select(x => x.PolicyDescription).ToList();

            var validator = new PasswordValidator();
            var reason = validator.ValidateValue(password, regexList, descriptionList);
            if (reason != ValidationReason.Valid)
            {
                // On failure the messages are whatever the validator collected in ErrorMessages,
                // not text built here.
                foreach (var description in validator.ErrorMessages)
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

        /// <summary>
        /// Checks if a string is a valid Username.
        /// </summary>
        /// <param name="username">username.</param>
        public virtual async Task<(bool isValid, IList<string> messages)> IsUsernameValid(string username)
        {
            bool valid = false;
            IList<string> messages = new List<string>();

            var reason = new UsernameValidator().ValidateValue(username);

            if (reason == ValidationReason.Valid)
            {
                // Only a well-formed name reaches the service; an unsuccessful response throws
                // HandledApiException, and a Result of true means the name exists and is therefore
                // rejected.
                var status = await authService.CheckIfUsernameExistAsync(username);
                if (!status.Success)
                {
                    throw new HandledApiException(status.StatusCode, status.Error);
                }
                valid = !status.Result;

                if (!valid)
                {
                    messages.Add(AuthenticationModuleResource.UsernameInUseError);
                }
            }
            else
            {
                // A format failure uses the fixed UsernameInvalidError text instead of the
                // InputFieldError template.
                messages.Add(GetErrorMessage(AccountDataInput.Username));
            }

            return (valid, messages);

        }

        public virtual bool IsApiError(Exception error, out string message, out IList<AccountDataInput> errors)
        {
            message = "";
            errors = new List<AccountDataInput>();
            return false;
        }

        protected virtual bool IsUsernameApiError(ErrorCode code, string messageLower) => code == ErrorCode.FieldTooShort && messageLower.Contains(AuthenticationModuleResource.InputUsername);
        protected virtual bool IsFirstNameApiError(ErrorCode code, string messageLower) => code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputFirstName);
        protected virtual bool IsLastNameApiError(ErrorCode code, string messageLower) => code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputLastName);
        protected virtual bool IsEmailAddressApiError(ErrorCode code, string messageLower) => code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputEmail);
        protected virtual bool IsPasswordApiError(ErrorCode code, string messageLower) => code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputPassword);
        protected virtual bool IsPhoneNumberApiError(ErrorCode code, string messageLower) => code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputPhoneNumber);
        protected virtual bool IsAddressApiError(ErrorCode code, string messageLower) => code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputAddressLine1);
        protected virtual bool IsCityApiError(ErrorCode code, string messageLower) => code == ErrorCode.CityInvalid || (code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputCity));
        protected virtual bool IsZipCodeApiError(ErrorCode code, string messageLower) => code == ErrorCode.CouldNotFindZipCode || (code == ErrorCode.RequestDataInvalid && messageLower.Contains(AuthenticationModuleResource.InputPostalCode));

        /// <summary>
        /// Most inputs map to the InputFieldError template around a lower-case term. Username and
        /// OverEighteen get fixed texts, both address lines share one message, and any value not
        /// listed falls through to an empty string.
        /// </summary>
        public static string GetErrorMessage(AccountDataInput error)
        {
            switch (error)
            {
                case AccountDataInput.EmailAddress:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputEmailAddress);

                case AccountDataInput.Password:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputPassword);

                case AccountDataInput.Username:
                    return AuthenticationModuleResource.UsernameInvalidError;

                case AccountDataInput.FirstName:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputFirstName);

                case AccountDataInput.LastName:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputLastName);

                case AccountDataInput.Gender:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputGender);

                case AccountDataInput.DateOfBirth:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputDateOfBirth);

                case AccountDataInput.PhoneNumber:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputPhoneNumber);

                case AccountDataInput.OverEighteen:
                    return AuthenticationModuleResource.AgeRestrictionError;

                case AccountDataInput.AddressLine1:
                case AccountDataInput.AddressLine2:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputAddressLine1);

                case AccountDataInput.Country:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputCountry);

                case AccountDataInput.PostalCode:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputPostalCode);

                case AccountDataInput.StateOrProvince:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputStateProvince);

                case AccountDataInput.City:
                    return AuthenticationModuleResource.InputFieldError(AuthenticationModuleResource.InputCity);
            }

            return string.Empty;
        }

        public static string GetErrorDetails(IList<AccountDataInput> errors)
        {
            IList<string> messages = new List<string>();

            // Empty messages from unmapped inputs are dropped so they do not produce bare prefix
            // lines. With the defaults, [EmailAddress, City] gives "• A valid email address is
            // required.\n• A valid city is required.".
            foreach (var e in errors)
            {
                var msg = GetErrorMessage(e);

                if (!string.IsNullOrEmpty(msg))
                {
                    messages.Add(msg);
                }
            }

            return GetErrorDetails(messages);
        }

        public static string GetErrorDetails(IList<string> messages)
        {
            // ApplyPrefix returns a new list, so the caller's list is left unchanged.
            if (!string.IsNullOrWhiteSpace(ErrorPrefix))
            {
                messages = ApplyPrefix(messages, ErrorPrefix);
            }

            return string.Join(ErrorSeparator, messages);
        }

        public static string GetErrorDetails(IList<string> messages, IList<AccountDataInput> errors)
        {
            string messagesStr = GetErrorDetails(messages);
            string errorsStr = GetErrorDetails(errors);
            // With the default newline separator, Trim removes the separator left over when one
            // side is empty. For example, no messages and a City error give "\n• A valid city is
            // required.", which trims to the error line alone.
            return (messagesStr + ErrorSeparator + errorsStr).Trim();
        }

        private static IList<string> ApplyPrefix(IList<string> messages, string prefix)
        {
            IList<string> newMessages = new List<string>();
            foreach (string message in messages)
            {
                newMessages.Add(prefix + message);
            }

            return newMessages;
        }
    }

    public class HandledApiException : Exception
    {
        public System.Net.HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// The base message and the inner exception both come from ex, so ex must not be null; the
        /// HTTP status is kept separately for callers that catch this type.
        /// </summary>
        public HandledApiException(System.Net.HttpStatusCode statusCode, Exception ex) : base(ex.Message, ex)
        {
            StatusCode = statusCode;
        }
    }
}
