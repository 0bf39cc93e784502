/*
 * Converts DateTime JSON values to and from whole milliseconds since the Unix epoch, reading
 * either a bare number or a count embedded in text.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CyleRa.Mobile.Models.DataContracts.Converters
{
    /// <summary>
    /// Reads and writes a UTC DateTime as Unix epoch milliseconds; also reads the WCF "/Date(ms)/" text.
    /// </summary>
    public class UnixEpochDateTimeConverter : JsonConverter<DateTime>
    {
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            long millis;
            if (reader.TokenType == JsonTokenType.Number)
            {
                millis = reader.GetInt64();
            }
            else
            {
                var text = reader.GetString() ?? string.Empty;
                var start = text.IndexOf('(');
                // The search starts two past '(' so a leading minus on the count is not taken as
                // an offset; for "/Date(1500+0100)/" the count is 1500 and the offset is dropped.
                var end = text.IndexOfAny(new[] { '+', '-', ')' }, start + 2);
                if (start < 0 || end < 0 || !long.TryParse(text.Substring(start + 1, end - start - 1), out millis))
                {
                    throw new JsonException($"Not a Unix epoch date: {text}");
                }
            }

            return DateTimeOffset.FromUnixTimeMilliseconds(millis).UtcDateTime;
        }

        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        {
            // ToUniversalTime treats Unspecified values as local time, and any sub-millisecond
            // part is dropped.
            writer.WriteNumberValue(new DateTimeOffset(value.ToUniversalTime()).ToUnixTimeMilliseconds());
        }
    }
}
