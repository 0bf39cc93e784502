/*
 * Checks a card number in three steps. It must parse as a digit-only long, its last digit must
 * equal the Luhn check digit of the rest, and its prefix and length must match a table that is
 * built on first use and then cached. A separate method decides whether a two-digit expiry month
 * and year have passed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CyleRa.Mobile.Validation.Data.Helpers
{
    public static class CreditCardHelper
    {
        /// <summary>
        /// Maps a leading-digit prefix to the card type and the exact length it implies; stays null
        /// until GetCcCheckMap fills it.
        /// </summary>
        private static Dictionary<String, CreditCardCheck> ccCheckMap = null;
        private static Object checkMapLock = new object();

        /// <summary>
        /// Returns null for non-digit text or a wrong check digit, otherwise GetCardType's result,
        /// which may be Unsupported. Parsing runs first, so the check-digit step only ever converts
        /// digits.
        /// </summary>
        public static CreditCardType? ValidateCard(string cardNumber)
        {
            // Phase II
            long cardNumberLong = 0;

            // Rejects anything that is not a whole number in the range of a long, including
            // spaces and signs, so callers must strip separators first.
            if (!(Int64.TryParse(cardNumber, NumberStyles.None, CultureInfo.InvariantCulture, out cardNumberLong)))
                return null;

            // Phase I
            if (!((Convert.ToInt64(cardNumber.Substring(cardNumber.Length - 1))) == ModTenCheckDigit(cardNumber)))
                return null;

            // Phase III
            return cardNumber.GetCardType();
        }

        public static Boolean IsCardExpired(int month, int year)
        {
            DateTime today = DateTime.Today;
            // The year is taken as two digits and 2000 is added, and the card counts as good
            // through the last day of its month. A month outside 1 to 12 makes the DateTime
            // constructor throw.
            DateTime monthCard = new DateTime(year + 2000, month, DateTime.DaysInMonth(year + 2000, month));

            // Both values are at midnight, so the card is still unexpired on that last day.
            if (monthCard < today)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns on the first key the number starts with. No key is a prefix of another, so at
        /// most one can match, and a match with the wrong length gives Unsupported.
        /// </summary>
        public static CreditCardType GetCardType(this string cardNumber)
        {
            var ccCheckMap = GetCcCheckMap();

            foreach (var key in ccCheckMap.Keys)
            {
                if (cardNumber.StartsWith(key))
                {
                    CreditCardCheck cCheck = ccCheckMap[key];

                    if (cCheck.NumberLength == cardNumber.Length)
                    {
                        return cCheck.Type;
                    }

                    return CreditCardType.Unsupported;
                }
            }

            return CreditCardType.Unsupported;
        }

        /// <summary>
        /// Computes the Luhn check digit of every digit but the last, doubling every other digit
        /// leftward from the second-to-last and summing product digits. For 79927398713 the sums
        /// total 67, so (10 - 7) % 10 = 3 matches the last digit.
        /// </summary>
        private static long ModTenCheckDigit(string cardNumber)
        {
            int multiplier = 2;
            int total = 0;

            for (int i = cardNumber.Length - 2; i >= 0; i--)
            {
                int curDigit = Convert.ToInt32(cardNumber.Substring(i, 1));

                int prodDigit = multiplier * curDigit;
                total += (prodDigit / 10) + (prodDigit % 10);

                if (multiplier == 2)
                    multiplier = 1;
                else
                    multiplier = 2;
            }

            // The final % 10 turns a total that is already a multiple of 10 into 0 rather than 10.
            return (10 - (total % 10)) % 10;
        }

        /// <summary>
        /// Because both loop bounds are exclusive, the JCB keys run from 3528 to 3589 and the
        /// MasterCard keys from 51 to 55.
        /// </summary>
        private static Dictionary<String, CreditCardCheck> GetCcCheckMap()
        {
            if (ccCheckMap == null)
            {
                lock (checkMapLock)
                {
                    ccCheckMap = new Dictionary<string, CreditCardCheck>(); ;

                    // AMEX
                    ccCheckMap.Add("37", new CreditCardCheck { Type = CreditCardType.AMEX, NumberLength = 15 });
                    ccCheckMap.Add("34", new CreditCardCheck { Type = CreditCardType.AMEX, NumberLength = 15 });

                    // Discover
                    ccCheckMap.Add("60110", new CreditCardCheck { Type = CreditCardType.Discover, NumberLength = 16 });
                    ccCheckMap.Add("60112", new CreditCardCheck { Type = CreditCardType.Discover, NumberLength = 16 });
                    ccCheckMap.Add("60113", new CreditCardCheck { Type = CreditCardType.Discover, NumberLength = 16 });
                    ccCheckMap.Add("60114", new CreditCardCheck { Type = CreditCardType.Discover, NumberLength = 16 });
                    ccCheckMap.Add("60119", new CreditCardCheck { Type = CreditCardType.Discover, NumberLength = 16 });

                    // JCB
                    for (int i = 3528; i < 3590; i++)
                        ccCheckMap.Add("" + i, new CreditCardCheck { Type = CreditCardType.JCB, NumberLength = 16 });

                    // MasterCard
                    for (int i = 51; i < 56; i++)
                        ccCheckMap.Add("" + i, new CreditCardCheck { Type = CreditCardType.MasterCard, NumberLength = 16 });

                    // Visa
                    ccCheckMap.Add("4", new CreditCardCheck { Type = CreditCardType.Visa, NumberLength = 16 });
                }
            }

            return ccCheckMap;
        }
    }

    /// <summary>
    /// Pairs a card type with the exact digit count a number with that prefix must have.
    /// </summary>
    internal struct CreditCardCheck
    {
        public CreditCardType Type { get; set; }
        public int NumberLength { get; set; }
    }
}
