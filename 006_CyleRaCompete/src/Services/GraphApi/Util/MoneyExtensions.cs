/*
 * Formats a Money amount with a currency symbol for five known currencies.
 */
using Golf.Abstractions.Models.Money;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class MoneyExtensions
    {
        public static string GetStringValue(this Money money)
        {
            var currencySymbol = GetCurrencySymbol(money.Currency);

            // N2 follows the current culture, so 1234.5 in USD shows as "$1,234.50" under US
            // English settings; money must not be null.
            return $"{currencySymbol}{money.Amount:N2}";
        }

        public static string GetCurrencySymbol(this Currency currencyCode)
        {
            switch (currencyCode)
            {
                case Currency.AUD:
                    return "$";
                case Currency.CAD:
                    return "$";
                case Currency.EUR:
                    return "€";
                case Currency.GBP:
                    return "£";
                case Currency.USD:
                    return "$";
            }

            // Any other currency gets no symbol, leaving only the number.
            return string.Empty;
        }
    }
}
