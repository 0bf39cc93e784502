/*
 * Lists the fault codes and tags each one with an ErrorCode attribute holding its human-readable
 * message.
 */
namespace CyleRa.Mobile.Models.WebFaults
{
    /// <summary>
    /// Fault codes the web services return in a <see cref="DataContracts.FaultContract"/>; sent as numbers.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Values are explicit and travel as numbers, so renumbering or reusing one changes which
        /// fault a received code means; 0 has no member, so an unset value matches no message.
        /// </summary>
        [ErrorCode("The request data is invalid.")]
        RequestDataInvalid = 1,
        [ErrorCode("The input is invalid.")]
        InvalidInput = 2,
        [ErrorCode("The field is too short.")]
        FieldTooShort = 3,
        [ErrorCode("The value already exists.")]
        ValueAlreadyExist = 4,
        /// <summary>
        /// DetailedError has no fixed meaning; its message points to the fault's own text.
        /// </summary>
        [ErrorCode("The request failed; see the message for details.")]
        DetailedError = 5,
        [ErrorCode("The city is invalid.")]
        CityInvalid = 6,
        [ErrorCode("The zip code could not be found.")]
        CouldNotFindZipCode = 7,
        [ErrorCode("The state does not match the address.")]
        InvalidAddressState = 8,
        [ErrorCode("The country has no states or provinces.")]
        CountryStateNotFound = 9,
        [ErrorCode("The user name or password is invalid.")]
        UserInvalidCredentials = 10,
        [ErrorCode("The user is not authorized.")]
        UserUnauthorized = 11,
        /// <summary>
        /// Token faults are split between tokens that could not be checked and tokens that are
        /// invalid or expired.
        /// </summary>
        [ErrorCode("The customer token could not be validated.")]
        CustomerTokenFailure = 12,
        [ErrorCode("The customer token is invalid or expired.")]
        CustomerTokenInvalid = 13,
        [ErrorCode("The API client token could not be validated.")]
        ApiClientTokenFailure = 14,
        [ErrorCode("The API resource could not be reached.")]
        ApiResourceFailure = 15,
        [ErrorCode("Access denied.")]
        AccessDenied = 16,
        [ErrorCode("The captcha is invalid.")]
        CaptchaInvalid = 17
    }
}
