using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data
{
    public class ZipCodeValidator : IsNullOrEmptyValidator
    {
        /// <summary>
        /// Five digits with an optional hyphen and four more, such as 12345 or 12345-6789.
        /// </summary>
        private const string UsPostalCodePattern = @"^(\d{5})(?:\-(\d{4}))?$";
        /// <summary>
        /// Letter-digit-letter, an optional single space, then digit-letter-digit. Matching ignores
        /// case, so lower-case letters also pass.
        /// </summary>
        private const string CanadaPostalCodePattern = @"^[ABCEGHJ-NPRSTVXY]{1}[0-9]{1}[ABCEGHJ-NPRSTV-Z]{1}[ ]?[0-9]{1}[ABCEGHJ-NPRSTV-Z]{1}[0-9]{1}$";

        /// <summary>
        /// Codes of countries whose postal code is always accepted, even when blank and required.
        /// </summary>
        public ISet<string> CountriesWithNoPostalCode { get; protected set; }

        public ZipCodeValidator(ISet<string> countriesWithNoPostalCode)
        {
            Initialize(countriesWithNoPostalCode);
        }

        public ZipCodeValidator()
        {
            Initialize(null);
        }

        /// <summary>
        /// The default set compares case-insensitively. A caller-supplied set keeps its own
        /// comparer.
        /// </summary>
        private void Initialize(ISet<string> countriesWithNoPostalCode = null)
        {
            CountriesWithNoPostalCode = countriesWithNoPostalCode ?? new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "AO", // Angola
                "AG", // Antigua and Barbuda
                "AW", // Aruba
                "BS", // Bahamas, The
                "BZ", // Belize
                "BJ", // Benin
                "BW", // Botswana
                "BF", // Burkina Faso
                "BI", // Burundi
                "CM", // Cameroon
                "CF", // Central African Republic
                "KM", // Comoros
                "CG", // Congo, Republic of the
                "CD", // Congo, Democratic Republic of the
                "CK", // Cook Islands
                "CI", // Cote d'Ivoire (Ivory Coast)
                "DJ", // Djibouti
                "DM", // Dominica
                "GQ", // Equatorial Guinea
                "ER", // Eritrea
                "FJ", // Fiji
                "TF", // French Southern and Antarctic Lands
                "GM", // Gambia, The
                "GH", // Ghana
                "GD", // Grenada
                "GN", // Guinea
                "GY", // Guyana
                "HK", // Hong Kong
                "IE", // Ireland
                "JM", // Jamaica
                "KE", // Kenya
                "KI", // Kiribati
                "MO", // Macau
                "MW", // Malawi
                "ML", // Mali
                "MR", // Mauritania
                "MU", // Mauritius
                "MS", // Montserrat
                "NR", // Nauru
                "AN", // Netherlands Antilles
                "NU", // Niue
                "KP", // North Korea
                "PA", // Panama
                "QA", // Qatar
                "RW", // Rwanda
                "KN", // Saint Kitts and Nevis
                "LC", // Saint Lucia
                "ST", // Sao Tome and Principe
                "SC", // Seychelles
                "SL", // Sierra Leone
                "SB", // Solomon Islands
                "SO", // Somalia
                "ZA", // South Africa
                "SR", // Suriname
                "SY", // Syria
                "TZ", // Tanzania
                "TL", // Timor-Leste (East Timor)
                "TK", // Tokelau
                "TO", // Tonga
                "TT", // Trinidad and Tobago
                "TV", // Tuvalu
                "UG", // Uganda
                "AE", // United Arab Emirates
                "VU", // Vanuatu
                "YE", // Yemen
                "ZW"  // Zimbabwe
            };
        }

        /// <summary>
        /// Builds a new default validator on every call, so a custom set passed to a constructor is
        /// never consulted here.
        /// </summary>
        public static bool IsPostalCodeRequired(string countryCode)
        {
            var validator = new ZipCodeValidator();

            // A null code throws from the default hash set rather than returning true.
            return !validator.CountriesWithNoPostalCode.Contains(countryCode);
        }

        public override ValidationReason ValidateValue(string value, bool required, object extras)
        {
            // The extras argument is expected to be a string country code or null; any other type
            // throws at run time on this conversion.
            string countryCode = (dynamic)extras ?? string.Empty;

            // Checked before the blank test, so these countries pass even when the field is
            // required and empty.
            if (CountriesWithNoPostalCode.Contains(countryCode))
            {
                return ValidationReason.Valid;
            }

            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            return ValidatePostalCode(value, countryCode) ? ValidationReason.Valid : ValidationReason.Invalid;
        }

        protected virtual bool IsCanadianPostalCode(string postalCode)
        {
            return IsMatch(postalCode, CanadaPostalCodePattern);
        }

        protected virtual bool IsUsPostalCode(string postalCode)
        {
            return IsMatch(postalCode, UsPostalCodePattern);
        }

        protected virtual bool IsMatch(string postalCode, string pattern)
        {
            var expression = new Regex(pattern, RegexOptions.IgnoreCase);

            return expression.IsMatch(postalCode);
        }

        protected virtual bool ValidatePostalCode(string postalCode, string countryCode)
        {
            // Without a country code any non-blank value passes.
            if (string.IsNullOrWhiteSpace(countryCode))
            {
                return true;
            }

            if (CountriesWithNoPostalCode.Contains(countryCode))
            {
                return true;
            }

            // Only the United States and Canada have a format check; every other country accepts
            // any non-blank value.
            if (string.Equals(countryCode, "US", StringComparison.OrdinalIgnoreCase))
            {
                if (!IsUsPostalCode(postalCode))
                {
                    return false;
                }
            }
            else if (string.Equals(countryCode, "CA", StringComparison.OrdinalIgnoreCase))
            {
                if (!IsCanadianPostalCode(postalCode))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
