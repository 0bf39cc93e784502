/*
 * Converts Money to and from JSON for System.Text.Json. Reading parses the whole object into a
 * JsonDocument and picks out the known properties by name, ignoring any others. Writing emits the
 * amount as a number and hands the currency to a shared CurrencyConverter.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads money as an object (amount with currencyCode or currency, names in any case), with the
    /// amount as a number or a string. Writes amount and currencyCode.
    /// </summary>
    public class MoneyConverter : JsonConverter<Money>
    {
        private static readonly CurrencyConverter CurrencyConverter = new CurrencyConverter();

        public override Money Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            var money = new Money();
            using var doc = JsonDocument.ParseValue(ref reader);
            foreach (var property in doc.RootElement.EnumerateObject())
            {
                var value = property.Value;
                // An amount string such as "1,234.50" is parsed with the invariant culture and
                // NumberStyles.Number, giving 1234.50 whatever the device's culture is; a
                // malformed string throws FormatException.
                if (string.Equals(property.Name, "amount", StringComparison.OrdinalIgnoreCase))
                {
                    money.Amount = value.ValueKind == JsonValueKind.String
                        ? decimal.Parse(value.GetString(), NumberStyles.Number, CultureInfo.InvariantCulture)
                        : value.GetDecimal();
                }
                else if (string.Equals(property.Name, "currencyCode", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(property.Name, "currency", StringComparison.OrdinalIgnoreCase))
                {
                    // A number is cast straight to Currency without a range check. A string is
                    // matched by name in any case and falls back to Currency.Unknown when no name
                    // matches. If both currency and currencyCode appear, the later one wins.
                    money.CurrencyCode = value.ValueKind == JsonValueKind.Number
                        ? (Currency)value.GetInt32()
                        : Enum.TryParse(value.GetString(), true, out Currency currency) ? currency : Currency.Unknown;
                }
            }

            return money;
        }

        public override void Write(Utf8JsonWriter writer, Money value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteNumber("amount", value.Amount);
            writer.WritePropertyName("currencyCode");
            CurrencyConverter.Write(writer, value.CurrencyCode, options);
            writer.WriteEndObject();
        }
    }
}
