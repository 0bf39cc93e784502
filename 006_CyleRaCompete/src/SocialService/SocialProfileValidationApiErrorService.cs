using System;
using System.Collections.Generic;
using CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Compete.SocialService
{
    /// <summary>
    /// Maps a backend fault on a golf profile update to the form field it names.
    /// </summary>
    public class SocialProfileValidationApiErrorService : SocialProfileValidationService
    {
        public SocialProfileValidationApiErrorService(IObscenityFilterService obscenityFilterService) : base(obscenityFilterService)
        {
        }

        /// <summary>
        /// True only when the fault names one field; message is set from the fault (or the exception) either way.
        /// </summary>
        public override bool IsApiError(Exception error, out string message, out IList<UserProfileField> errors)
        {
            var fault = FaultContractUtil.ConvertException(error);
            var code = fault?.ErrorCode ?? default;
            message = fault?.Message ?? error?.Message ?? string.Empty;
            errors = new List<UserProfileField>();

            var field = ProfileFaultUtil.GetSocialField(code, message.ToLowerInvariant());
            if (field != null)
            {
                errors.Add(field.Value);
            }

            return errors.Count > 0;
        }
    }
}
