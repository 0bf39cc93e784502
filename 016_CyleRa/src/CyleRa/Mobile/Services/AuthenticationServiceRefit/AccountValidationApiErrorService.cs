using System;
using System.Collections.Generic;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{    /// <summary>
     /// Implements the IsApiError method to determine if the exception contains detailed data related to a specific property
     /// </summary>
    public class AccountValidationApiErrorService : AccountValidationService
    {
        /// <summary>
        /// Only passes authService to the base class. All field mapping happens in IsApiError.
        /// </summary>
        public AccountValidationApiErrorService(IAuthenticationService authService) : base(authService) { }

        /// <summary>
        /// Returns true only when the fault matches one form field. message is always set from the
        /// fault (from the exception when there is none), even when the method returns false.
        /// </summary>
        public override bool IsApiError(Exception error, out string message, out IList<AccountDataInput> errors)
        {

            // Every exception goes through ConvertException, so the checks below see a
            // FaultContract rather than the raw exception; without one no field matches.
            FaultContract fc = FaultContractUtil.ConvertException(error);
            CyleRa.Mobile.Models.WebFaults.ErrorCode errorCode = fc?.ErrorCode ?? default;
            message = fc?.Message ?? error?.Message ?? string.Empty;
            string lwrmessage = message.ToLower(); //probably don't need to do this

            // A fresh list is made on every call, so callers never receive items from an earlier
            // error.
            errors = new List<AccountDataInput>();
            // The checks run in a fixed order and stop at the first match, so errors holds at most
            // one field. Moving a check changes which field wins when a fault fits more than one.
            // Each check receives the lowercased message, not the original.
            if (IsUsernameApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.Username);
            }
            else if (IsFirstNameApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.FirstName);
            }
            else if (IsLastNameApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.LastName);
            }
            else if (IsEmailAddressApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.EmailAddress);
            }
            else if (IsPasswordApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.Password);
            }
            else if (IsPhoneNumberApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.PhoneNumber);
            }
            else if (IsAddressApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.AddressLine1);
            }
            else if (IsZipCodeApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.PostalCode);
            }
            else if (IsCityApiError(errorCode, lwrmessage))
            {
                errors.Add(AccountDataInput.City);
            }
            // Empty when no field matched, which makes the method return false.
            return errors.Count > 0;
        }

    }
}
