/*
 * Maps DateTime to and from JSON strings using the invariant culture, so the device locale never
 * changes the text that is exchanged.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CyleRa.Mobile.Models.DataContracts.Converters
{
    /// <summary>
    /// Reads and writes a DateTime as ISO 8601 text ("2024-05-01T08:30:00"), keeping the time as sent.
    /// </summary>
    public class DateTimeISO8601Converter : JsonConverter<DateTime>
    {
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var text = reader.GetString();
            // RoundtripKind keeps the kind the text states: a trailing "Z" gives Utc, and no
            // suffix gives Unspecified.
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        {
            // Fractions of a second and any zone are dropped, so 08:30:00.750 UTC on 1 May 2024 is
            // written as "2024-05-01T08:30:00".
            writer.WriteStringValue(value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }
    }
}
