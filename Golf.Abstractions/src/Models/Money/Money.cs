using System;
using System.Collections.Generic;

namespace Golf.Abstractions.Models.Money
{
    /// <summary>
    /// An amount of money in a currency; two are equal when their currency and amount are (callers compare them with ==).
    /// </summary>
    public record Money
    {
        public Currency CurrencyCode { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// The same value as <see cref="CurrencyCode"/>.
        /// </summary>
        public Currency Currency => CurrencyCode;

        public Money()
        {
        }

        public Money(Currency currencyCode, decimal amount)
        {
            CurrencyCode = currencyCode;
            Amount = amount;
        }

        /// <summary>
        /// Adds two amounts. An unknown currency takes the other's; two different known currencies
        /// cannot be added.
        /// </summary>
        public static Money operator +(Money left, Money right)
        {
            if (left == null || right == null)
            {
                return left ?? right;
            }

            var currency = left.CurrencyCode == Currency.Unknown ? right.CurrencyCode : left.CurrencyCode;
            if (right.CurrencyCode != Currency.Unknown && right.CurrencyCode != currency)
            {
                throw new InvalidOperationException($"Cannot add {right.CurrencyCode} to {left.CurrencyCode}.");
            }

            return new Money(currency, left.Amount + right.Amount);
        }
    }
}
