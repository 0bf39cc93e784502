using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads a currency given as its code ("USD", any case) or as its number; an unknown code reads
    /// as <see cref="Currency.Unknown"/>. Writes the code.
    /// </summary>
    public class CurrencyConverter : JsonConverter<Currency>
    {
        public override Currency Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Number)
            {
                return (Currency)reader.GetInt32();
            }

            return Enum.TryParse(reader.GetString(), true, out Currency currency) ? currency : Currency.Unknown;
        }

        public override void Write(Utf8JsonWriter writer, Currency value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString());
        }
    }
}
