/*
 * Converts the ResponseResult metadata to and from JSON. Read parses the object into a
 * JsonDocument and fills ResponseType and ErrorDetails, ignoring any other properties. Write emits
 * the type as its name, which Read accepts back.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads a Graph API "resultMetadata": "responseType" by name (any case) or by number, and the
    /// "errorDetails", property names in any case.
    /// </summary>
    public class ResponseResultConverter : JsonConverter<ResponseResult>
    {
        public override ResponseResult Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            using var doc = JsonDocument.ParseValue(ref reader);
            var result = new ResponseResult();
            foreach (var property in doc.RootElement.EnumerateObject())
            {
                if (string.Equals(property.Name, "responseType", StringComparison.OrdinalIgnoreCase))
                {
                    var value = property.Value;
                    // A number is cast to ResponseType unchecked, so 2 gives whichever member has
                    // value 2, or an unnamed value. A string must match a member name in any case;
                    // otherwise Enum.Parse throws and the whole read fails.
                    result.ResponseType = value.ValueKind == JsonValueKind.Number
                        ? (ResponseType)value.GetInt32()
                        : Enum.Parse<ResponseType>(value.GetString(), true);
                }
                else if (string.Equals(property.Name, "errorDetails", StringComparison.OrdinalIgnoreCase))
                {
                    result.ErrorDetails = property.Value.Deserialize<List<ErrorDetail>>(options);
                }
            }

            return result;
        }

        public override void Write(Utf8JsonWriter writer, ResponseResult value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteString("responseType", value.ResponseType.ToString());
            writer.WritePropertyName("errorDetails");
            // ErrorDetails is written even when it is null, as errorDetails: null.
            JsonSerializer.Serialize(writer, value.ErrorDetails, options);
            writer.WriteEndObject();
        }
    }
}
