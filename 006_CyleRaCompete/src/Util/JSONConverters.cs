/*
 * Custom System.Text.Json converters for the app's search, leaderboard, notification, paging and
 * identity models. Reads mostly buffer the incoming value with JsonDocument, then pick out
 * properties or re-deserialize sub-elements from their raw text. The leaderboard and notification
 * converters choose a concrete subclass by looking for a type's full name inside the "$type"
 * property. If none matches, they report the JSON and return an empty base instance. Several Write
 * methods copy the options, drop the converter itself and serialize again, while the paging
 * converter is built per closed generic type by its factory.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces;
using CyleRa.Mobile.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using Cylera.Notifications.Model;
using CyleRa.Compete.Services.GolfIdService;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

// Converts the subclasses of LeaderBoardEntryBase to the base class
namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Turns JSON for a leaderboard entry into one of two concrete subclasses, chosen by the
    /// "$type" discriminator.
    /// </summary>
    public class LeaderBoardEntryConverter : JsonConverter<IndividualLeaderBoardEntryBase>
    {
        /// <summary>
        /// The whole value is buffered first so that "$type" can be inspected before deciding the
        /// target type; the same raw text is then deserialized again as the chosen subclass with
        /// the caller's options.
        /// </summary>
        public override IndividualLeaderBoardEntryBase Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Load the JSON as a JsonElement
            var doc = JsonDocument.ParseValue(ref reader);
            var root = doc.RootElement;

            // Check if the object has the "$type" property
            if (root.TryGetProperty("$type",out JsonElement discriminator))
            { 
                var discriminatorValue = discriminator.GetString();

                // Based on the $type, deserialize to the correct subclass
                if (discriminatorValue.Contains(typeof(IndividualPointsLeaderBoardEntry).ToString()))
                    return JsonSerializer.Deserialize<IndividualPointsLeaderBoardEntry>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(IndividualStrokeLeaderBoardEntry).ToString()))
                    return JsonSerializer.Deserialize<IndividualStrokeLeaderBoardEntry>(root.GetRawText(), options);
            }
            // A missing "$type", or one naming neither subclass, does not throw: the raw JSON is
            // reported and an empty base entry is returned, so callers receive a default object
            // instead of an exception.
            ReportingUtil.ReportException(new Exception("Unexpected subclass of IndividualLeaderBoardEntryBase"), root.GetRawText());
            return new IndividualLeaderBoardEntryBase();
        }

        public override void Write(Utf8JsonWriter writer, IndividualLeaderBoardEntryBase value, JsonSerializerOptions options)
        {
            // Serialize normally (the base class)
            try
            {
                // The options are copied and this converter is removed from the copy, so the
                // nested Serialize call does not route back into this Write when the converter
                // instance is registered in the options.
                var baseOptions = new JsonSerializerOptions(options);
                baseOptions.Converters.Remove(this);
                JsonSerializer.Serialize(writer, value, baseOptions);
            }
            catch (Exception e) { ReportingUtil.ReportException(e, "Error serializing Invite"); }
        }
    }
    /// <summary>
    /// Reads a geo search response property by property, giving "hits" its own option set with
    /// HitConverter.
    /// </summary>
    public class GeoSearchResponseConverter : JsonConverter<GeoSearchResponse>
    {
        public override GeoSearchResponse Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Load the JSON document
            using (var doc = JsonDocument.ParseValue(ref reader))
            {
                var root = doc.RootElement;

                var response = new GeoSearchResponse();

                // Any exception while reading hits is caught and discarded, which leaves Hits as
                // the constructor set it and still lets count and responseTime be read below.
                try
                {
                    if (root.TryGetProperty("hits", out JsonElement hitsElement))
                    {
                        // Deserialize the Hits array dynamically
                        var hitsOptions = new JsonSerializerOptions
                        {
                            PropertyNameCaseInsensitive = true,
                            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
                        };
                        hitsOptions.Converters.Add(new HitConverter());
                        response.Hits = JsonSerializer.Deserialize<IList<Hit>>(hitsElement.GetRawText(), hitsOptions);
                    }
                    else
                    {
                        // A response without "hits" gets an empty list.
                        response.Hits = new List<Hit>();
                    }
                }
                catch (Exception) { }

                // GetInt32 throws if "count" is not a number that fits in an int, and that
                // exception is not caught here. Without the property, Count keeps its default.
                if (root.TryGetProperty("count", out JsonElement countElement))
                {
                    response.Count = countElement.GetInt32();
                }

                // Parse ResponseTime if available
                if (root.TryGetProperty("responseTime", out JsonElement responseTimeElement))
                {
                    response.ResponseTime = responseTimeElement.GetInt32();
                }

                return response;
            }
        }

        /// <summary>
        /// The property names are written literally in camelCase regardless of any naming policy in
        /// options. Hits goes through the caller's options, so it uses HitConverter only if those
        /// options include it.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, GeoSearchResponse value, JsonSerializerOptions options)
        {
            // Manually write the JSON for serializing
            writer.WriteStartObject();
            writer.WritePropertyName("hits");
            JsonSerializer.Serialize(writer, value.Hits, options);
            writer.WriteNumber("count", value.Count);
            writer.WriteNumber("responseTime", value.ResponseTime);
            writer.WriteEndObject();
        }
    }

    public class HitConverter : JsonConverter<Hit>
    {
        /// <summary>
        /// The single required field is "id": GetProperty throws when it is absent. Every other
        /// property is optional and is left unset when missing.
        /// </summary>
        public override Hit Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Use JsonDocument to parse the hit JSON
            using (var doc = JsonDocument.ParseValue(ref reader))
            {
                var root = doc.RootElement;

                var hit = new Hit
                {
                    Id = root.GetProperty("id").GetString(),
                };
                if (root.TryGetProperty("mongoId", out JsonElement mongoIdElement))
                {
                    // "mongoId" is accepted as either a string or an integer. For example, 12345
                    // becomes "12345", while null, true or an object give null. A fractional
                    // number such as 1.5 makes GetInt64 throw.
                    hit.MongoId = mongoIdElement.ValueKind switch
                    {
                        JsonValueKind.String => mongoIdElement.GetString(),
                        JsonValueKind.Number => mongoIdElement.GetInt64().ToString(),
                        _ => null
                    };
                }
                if (root.TryGetProperty("name", out JsonElement nameElement))
                {
                    hit.Name = nameElement.GetString();
                }
                if (root.TryGetProperty("displayName", out JsonElement displayNameElement))
                {
                    hit.DisplayName = displayNameElement.GetString();
                }
                if (root.TryGetProperty("geo", out JsonElement geoElement))
                {
                    // Nested objects reuse the options passed in. When called from
                    // GeoSearchResponseConverter these are the case-insensitive hit options.
                    hit.Geo = JsonSerializer.Deserialize<Geo>(geoElement.GetRawText(), options);
                }
                if (root.TryGetProperty("addressInformation", out JsonElement addressInformationElement))
                {
                    hit.AddressInformation = JsonSerializer.Deserialize<AddressInformation>(addressInformationElement.GetRawText(), options);
                }
                if (root.TryGetProperty("type", out JsonElement typeElement))
                {
                    hit.Type = typeElement.GetString();
                }
                return hit;
            }
        }

        public override void Write(Utf8JsonWriter writer, Hit value, JsonSerializerOptions options)
        {
            // Write manually, skipping null values
            writer.WriteStartObject();
            if (value.Id != null)
                writer.WriteString("id", value.Id);
            if (value.MongoId != null)
                writer.WriteString("mongoId", value.MongoId);
            if (value.Name != null)
                writer.WriteString("name", value.Name);
            if (value.DisplayName != null)
                writer.WriteString("displayName", value.DisplayName);
            // Nested objects are written with the caller's options, so any converters registered
            // for Geo or AddressInformation take part.
            if (value.Geo != null)
            {
                writer.WritePropertyName("geo");
                JsonSerializer.Serialize(writer, value.Geo, options);
            }
            if (value.AddressInformation != null)
            {
                writer.WritePropertyName("addressInformation");
                JsonSerializer.Serialize(writer, value.AddressInformation, options);
            }
            if (value.Type != null)
                writer.WriteString("type", value.Type);
            writer.WriteEndObject();
        }
    }
    public class GeoSearchContextConverter : JsonConverter<ContextInformation>
    {
        /// <summary>
        /// Reads search context fields one by one, falling back to 0, an empty HitIds and false for
        /// any that are absent.
        /// </summary>
        public override ContextInformation Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var doc = JsonDocument.ParseValue(ref reader);
            var root = doc.RootElement;

            double score = 0;
            HitIds ids = new();
            bool active = false;

            if (root.TryGetProperty("score", out var scoreProperty))
            {
                // Going through JsonSerializer rather than GetDouble lets settings in options,
                // such as number handling, apply to the score.
                score = JsonSerializer.Deserialize<double>(scoreProperty.GetRawText(), options);
            }

            if (root.TryGetProperty("ids", out var idsProperty))
            {
                ids = JsonSerializer.Deserialize<HitIds>(idsProperty.GetRawText(), options);
            }

            if (root.TryGetProperty("active", out var activeProperty))
            {
                active = JsonSerializer.Deserialize<bool>(activeProperty.GetRawText(), options);
            }

            return new ContextInformation
            {
                Score = score,
                Ids = ids,
                Active = active
            };
        }

        public override void Write(Utf8JsonWriter writer, ContextInformation value, JsonSerializerOptions options)
        {
            // Write the value back to JSON
            var baseOptions = new JsonSerializerOptions(options);
            // This converter is removed from the copied options so serialization of the same type
            // does not re-enter this Write.
            baseOptions.Converters.Remove(this);
            JsonSerializer.Serialize(writer, value, baseOptions);
        }
    }

    public class PagingWithAggregatesResultConverter<T, TAggregateType> : JsonConverter<PagingWithAggregatesResult<T, TAggregateType>>
    where TAggregateType : struct
    {
        /// <summary>
        /// Holds the options the factory passed at construction; Read and Write work with the
        /// options given to each call.
        /// </summary>
        private readonly JsonSerializerOptions _options;

        public PagingWithAggregatesResultConverter(JsonSerializerOptions options)
        {
            _options = options;
        }

        /// <summary>
        /// All four properties, "paging", "items", "totalRecords" and "aggregates", are required.
        /// GetProperty throws KeyNotFoundException if any is missing.
        /// </summary>
        public override PagingWithAggregatesResult<T, TAggregateType> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Load JSON into a JsonElement
            var root = JsonDocument.ParseValue(ref reader).RootElement;

            // Deserialize Paging
            var pagingElement = root.GetProperty("paging");
            var paging = JsonSerializer.Deserialize<Paging>(pagingElement.GetRawText(), options);

            // Deserialize Items
            var itemsElement = root.GetProperty("items");
            var items = JsonSerializer.Deserialize<List<T>>(itemsElement.GetRawText(), options);

            // Deserialize TotalRecords
            var totalRecords = root.GetProperty("totalRecords").GetInt64();

            // Deserialize Aggregates
            var aggregatesElement = root.GetProperty("aggregates");
            // Aggregates map a name to a value-type result. For example, with TAggregateType int,
            // {"total": 12} becomes a dictionary holding total → 12.
            var aggregates = JsonSerializer.Deserialize<Dictionary<string, TAggregateType>>(aggregatesElement.GetRawText(), options);

            // Return a new PagingWithAggregatesResult
            return new PagingWithAggregatesResult<T, TAggregateType>(paging, items, totalRecords, aggregates);
        }

        /// <summary>
        /// The output uses the same fixed property names that Read expects, so a written value
        /// reads back through this converter.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PagingWithAggregatesResult<T, TAggregateType> value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();

            // Serialize Paging
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, value.Paging, options);

            // Serialize Items
            writer.WriteStartArray("items");
            // Items are written one at a time inside the array, each with the caller's options, so
            // a converter registered for T applies to every element.
            foreach (var item in value.Items)
            {
                JsonSerializer.Serialize(writer, item, options);
            }
            writer.WriteEndArray();

            // Serialize TotalRecords
            writer.WriteNumber("totalRecords", value.TotalRecords);

            // Serialize Aggregates
            writer.WritePropertyName("aggregates");
            JsonSerializer.Serialize(writer, value.Aggregates, options);

            writer.WriteEndObject();
        }
    }

    public class PagingWithAggregatesResultConverterFactory : JsonConverterFactory
    {
        /// <summary>
        /// Accepts only closed constructions of PagingWithAggregatesResult&lt;,&gt;, for example
        /// PagingWithAggregatesResult&lt;Foo, int&gt;, and not the open generic or other types.
        /// </summary>
        public override bool CanConvert(Type typeToConvert)
        {
            // Support PagingWithAggregatesResult<T, TAggregateType>
            return typeToConvert.IsGenericType &&
                   typeToConvert.GetGenericTypeDefinition() == typeof(PagingWithAggregatesResult<,>);
        }

        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            // Create the custom converter instance
            var typeArguments = typeToConvert.GetGenericArguments();
            // The result type's two generic arguments are copied onto the converter. For example,
            // PagingWithAggregatesResult<Foo, int> yields PagingWithAggregatesResultConverter<Foo,
            // int>. MakeGenericType throws ArgumentException if the second argument is not a value
            // type, because of the struct constraint.
            var convertInstanceType = typeof(PagingWithAggregatesResultConverter<,>).MakeGenericType(typeArguments);
            // Activator passes options to the converter's single constructor, which takes
            // JsonSerializerOptions.
            return (JsonConverter)Activator.CreateInstance(convertInstanceType, options);
        }
    }

    // Converts the subclasses of CustomerNotificationBase to the base class
    public class CustomerNotificationConverter : JsonConverter<CustomerNotificationBase>
    {
        /// <summary>
        /// Same discriminator approach as the leaderboard converter, across seven notification
        /// subclasses. The first type name found inside "$type" decides which subclass the buffered
        /// raw JSON is deserialized as.
        /// </summary>
        public override CustomerNotificationBase Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Load the JSON as a JsonElement
            var doc = JsonDocument.ParseValue(ref reader);
            var root = doc.RootElement;

            // Check if the object has the "$type" property
            if (root.TryGetProperty("$type", out JsonElement discriminator))
            {
                var discriminatorValue = discriminator.GetString();

                // Based on the $type, deserialize to the correct subclass
                if (discriminatorValue.Contains(typeof(CustomerNotificationCompetitionInvite).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationCompetitionInvite>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(CustomerNotificationCompetitionJoined).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationCompetitionJoined>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(CustomerNotificationCompetitionUpdate).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationCompetitionUpdate>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(CustomerNotificationFriendRequest).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationFriendRequest>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(CustomerNotificationGroupScoringInvite).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationGroupScoringInvite>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(CustomerNotificationGroupScoringJoined).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationGroupScoringJoined>(root.GetRawText(), options);
                else if (discriminatorValue.Contains(typeof(CustomerNotificationGroupScoringRemoved).ToString()))
                    return JsonSerializer.Deserialize<CustomerNotificationGroupScoringRemoved>(root.GetRawText(), options);
            }
            // Unknown or missing "$type" values are reported together with the raw JSON and
            // produce an empty base notification instead of an exception.
            ReportingUtil.ReportException(new Exception("Unexpected subclass of CustomerNotificationBase"), root.GetRawText());
            return new CustomerNotificationBase();
        }

        public override void Write(Utf8JsonWriter writer, CustomerNotificationBase value, JsonSerializerOptions options)
        {
            // Serialize normally (the base class)
            try
            {
                var baseOptions = new JsonSerializerOptions(options);
                baseOptions.Converters.Remove(this);
                // An exception here is reported and not rethrown, so the caller's serialization
                // carries on.
                JsonSerializer.Serialize(writer, value, baseOptions);
            }
            catch (Exception e) { ReportingUtil.ReportException(e, "Error serializing CustomerNotificationBase or subclass"); }
        }
    }

    public class GolfIdResponseConverter : JsonConverter<GolfIdResponse>
    {
        /// <summary>
        /// Re-reads the buffered value with default options rather than the caller's.
        /// </summary>
        public override GolfIdResponse Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Use a JsonDocument to read the raw JSON
            var jsonElement = JsonDocument.ParseValue(ref reader);
            // For an object or array, JsonElement.ToString returns the raw JSON text, which is
            // what the nested Deserialize parses.
            var stringValue = jsonElement.RootElement.ToString();
            try
            {
                // No options are passed, so the caller's converters and naming or case settings do
                // not apply to GolfIdResponse properties. Errors are printed to the console and
                // rethrown.
                return JsonSerializer.Deserialize<GolfIdResponse>(stringValue);
            }
            catch (Exception e) { Console.WriteLine(e); throw; }
        }

        public override void Write(Utf8JsonWriter writer, GolfIdResponse value, JsonSerializerOptions options)
        {
            var baseOptions = new JsonSerializerOptions(options);
            // Removing this converter from the copied options keeps the nested Serialize from
            // calling this Write again when the instance is registered there.
            baseOptions.Converters.Remove(this);
            JsonSerializer.Serialize(writer, value, baseOptions);
        }
    }
}
