using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads a <typeparamref name="TBase"/> as the subclass its "$type" names, as the leaderboard and
    /// notification converters do; an absent or unknown "$type" is reported and read as the base class.
    /// </summary>
    public abstract class TypeDiscriminatorConverter<TBase> : JsonConverter<TBase> where TBase : class
    {
        protected abstract Type[] SubTypes { get; }

        public override TBase Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            using var doc = JsonDocument.ParseValue(ref reader);
            var root = doc.RootElement;
            var subType = root.TryGetProperty("$type", out JsonElement discriminator)
                ? SubTypes.FirstOrDefault(t => discriminator.GetString()?.Contains(t.ToString()) == true)
                : null;
            if (subType == null)
            {
                ReportingUtil.ReportException(new Exception($"Unexpected subclass of {typeof(TBase).Name}"), root.GetRawText());
                subType = typeof(TBase);
            }

            // The base type itself is read without this converter, which only matches TBase exactly
            // when the options hold it; a subclass never matches it.
            return (TBase)JsonSerializer.Deserialize(root.GetRawText(), subType, subType == typeof(TBase) ? WithoutThis(options) : options);
        }

        public override void Write(Utf8JsonWriter writer, TBase value, JsonSerializerOptions options)
        {
            // Written as its runtime type with "$type" first, so Read gets the same subclass back.
            writer.WriteStartObject();
            writer.WriteString("$type", value.GetType().ToString());
            using var doc = JsonSerializer.SerializeToDocument(value, value.GetType(), value.GetType() == typeof(TBase) ? WithoutThis(options) : options);
            foreach (var property in doc.RootElement.EnumerateObject())
            {
                property.WriteTo(writer);
            }
            writer.WriteEndObject();
        }

        private JsonSerializerOptions WithoutThis(JsonSerializerOptions options)
        {
            var copy = new JsonSerializerOptions(options);
            copy.Converters.Remove(copy.Converters.First(c => c.GetType() == GetType()));
            return copy;
        }
    }
}
