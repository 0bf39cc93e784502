/*
 * Lazily fills a default country list on first read; a subclass can preset the protected field to
 * supply its own list instead.
 */
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Services.Authentication.Services
{
    public class DefaultCountryService : IDefaultCountryService
    {
        protected string[] firstCountries;
        public string[] FirstCountries
        {
            get
            {
                return firstCountries = firstCountries ?? new[]{"US", "ENG", "IE", "NIR", "SCT", "WLS" };
            }
        }
    }
}
