/*
 * Converts ResponseWrapper for System.Text.Json. Read first parses the whole value into a
 * JsonDocument, then fills Data and ResultMetadata from their properties, deserializing each with
 * the same options so the registered converters apply. Write emits both properties, nulls
 * included.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads a Graph API answer into ResponseWrapper&lt;T&gt;: "data" and "resultMetadata" in any
    /// case. An answer that is neither (a bare payload) becomes the wrapper's Data.
    /// </summary>
    public class ResponseWrapperConverter<T> : JsonConverter<ResponseWrapper<T>>
    {
        public override ResponseWrapper<T> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            using var doc = JsonDocument.ParseValue(ref reader);
            var root = doc.RootElement;
            var wrapper = new ResponseWrapper<T>();
            // Set as soon as either property is seen, even with a null value, so {"data": null}
            // yields null Data rather than a second attempt on the whole object.
            var isWrapper = false;
            if (root.ValueKind == JsonValueKind.Object)
            {
                foreach (var property in root.EnumerateObject())
                {
                    if (string.Equals(property.Name, "data", StringComparison.OrdinalIgnoreCase))
                    {
                        wrapper.Data = property.Value.Deserialize<T>(options);
                        isWrapper = true;
                    }
                    else if (string.Equals(property.Name, "resultMetadata", StringComparison.OrdinalIgnoreCase))
                    {
                        wrapper.ResultMetadata = property.Value.Deserialize<ResponseResult>(options);
                        isWrapper = true;
                    }
                }
            }

            // An object with neither property, such as {"id": 5}, or a non-object such as an
            // array, is deserialized whole as T. Any other properties of a real wrapper are
            // dropped.
            if (!isWrapper)
            {
                wrapper.Data = root.Deserialize<T>(options);
            }

            return wrapper;
        }

        public override void Write(Utf8JsonWriter writer, ResponseWrapper<T> value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("data");
            JsonSerializer.Serialize(writer, value.Data, options);
            writer.WritePropertyName("resultMetadata");
            JsonSerializer.Serialize(writer, value.ResultMetadata, options);
            writer.WriteEndObject();
        }
    }
}
