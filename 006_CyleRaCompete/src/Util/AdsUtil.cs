using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Util;

public static class AdsUtil
{
    public static string HomeIXVIVANUrlRegistration => "#bmwform";

    /// <summary> Get age parameters which are used for targeting ad campaigns</summary>
    /// <returns> A dictionary containing the age parameters </returns>
    public static async Task<Dictionary<string, string>> GetAgeParams()
    {
        var adParameters = new Dictionary<string, string>();

        var authenticationService = Locator.Get<IAuthenticationService>();
        // Holds the birth date, not the profile; null when no profile or no date is set.
        var userProfile = (await authenticationService.GetUserProfileAsync())?.DateOfBirth;
        // With no birth date, no age keys are added and the dictionary stays empty.
        if (userProfile != null)
        {
            var is18Up = IsLegalAge(userProfile, 18);
            var is21Up = IsLegalAge(userProfile, 21);
            // Lowercased so the values read "true" or "false", not "True" or "False".
            adParameters.Add("is18Up", $"{is18Up}".ToLower());
            adParameters.Add("is21Up", $"{is21Up}".ToLower());
        }

        return adParameters;
    }

    /// <summary> Check if the passed in date is over the age of 18 or 21 based on dayOfYear </summary>
    /// <param name="birthDate"> The birth date </param>
    /// <param name="legalAge"> The legal age wanted (example 18+, 21+) </param>
    /// <returns> true : over the age of params birthDate and legalAge </returns>
    /// <returns> false : under the age of params birthDate and legalAge </returns>
    public static bool IsLegalAge(DateTime? birthDate, int legalAge = 18)
    {
        if (birthDate == null)
        {
            return false;
        }

        var now = DateTime.Today;
        // Difference in calendar years, reduced by one below if this year's birthday is still to
        // come.
        var age = now.Year - birthDate.Value.Year;

        // E.g. born 2000-06-10 and today 2024-06-09: age 24, the birthday falls after 2000-06-09,
        // so the age becomes 23. A birthday today counts as reached.
        if (birthDate.Value.Date > now.AddYears(-age))
        {
            age--;
        }

        return age >= legalAge;
    }
}
