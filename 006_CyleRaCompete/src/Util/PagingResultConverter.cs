/*
 * Converts paged results to and from JSON. Read loads the object into a JsonDocument and copies
 * paging, items and totalRecords onto a new TPage, ignoring other properties; Write emits those
 * three in a fixed order. Nested values go back through the serializer with the same options, so
 * the registered converters apply to them.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads a page (paging, items, totalRecords; names in any case) into <typeparamref name="TPage"/>.
    /// Missing or null items become an empty list, so callers can walk Items without a null check.
    /// </summary>
    public class PagingResultConverter<TPage, T> : JsonConverter<TPage>
        where TPage : PagingResult<T>, new()
    {
        public override TPage Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            var page = new TPage { Items = new List<T>() };
            using var doc = JsonDocument.ParseValue(ref reader);
            foreach (var property in doc.RootElement.EnumerateObject())
            {
                // Null values are skipped, which leaves the starting empty list, and whatever
                // paging and total TPage's constructor set, in place.
                if (property.Value.ValueKind == JsonValueKind.Null)
                {
                    continue;
                }

                if (string.Equals(property.Name, "paging", StringComparison.OrdinalIgnoreCase))
                {
                    page.Paging = property.Value.Deserialize<Paging>(options);
                }
                else if (string.Equals(property.Name, "items", StringComparison.OrdinalIgnoreCase))
                {
                    page.Items = property.Value.Deserialize<List<T>>(options) ?? new List<T>();
                }
                else if (string.Equals(property.Name, "totalRecords", StringComparison.OrdinalIgnoreCase))
                {
                    // totalRecords may arrive as a string, so "250" and 250 both give 250; a
                    // non-numeric string throws FormatException.
                    page.TotalRecords = property.Value.ValueKind == JsonValueKind.String
                        ? long.Parse(property.Value.GetString())
                        : property.Value.GetInt64();
                }
            }

            return page;
        }

        public override void Write(Utf8JsonWriter writer, TPage value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, value.Paging, options);
            writer.WritePropertyName("items");
            // A null Items is written as an empty array, matching what Read produces.
            JsonSerializer.Serialize(writer, value.Items ?? new List<T>(), options);
            writer.WriteNumber("totalRecords", value.TotalRecords);
            writer.WriteEndObject();
        }
    }
}
