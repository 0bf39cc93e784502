/*
 * Reads JSON from HttpContent and builds JSON request bodies, each with a Json.NET path and a
 * DataContractJsonSerializer path. Reading streams the content straight into the serializer and
 * returns the type's default when no readable stream is available. Writing serializes into a
 * MemoryStream, rewinds it and wraps it in StreamContent with an application/json content type,
 * and a null object gives null content. The settings properties build a fresh object on every
 * access, so a caller cannot change the defaults.
 */
using Newtonsoft.Json;
using System;
using System.Buffers;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace Golf.Helpers
{
    /// <summary>
    /// Class for extending HttpClient
    /// </summary>
    public static class HttpClientHelper
    {
        /// <summary>
        /// Auto writes a $type entry only where a value's runtime type differs from its declared
        /// type, so polymorphic members can be told apart.
        /// </summary>
        private static JsonSerializerSettings DefaultJsonSerializerSettings => new()
        {
            TypeNameHandling = TypeNameHandling.Auto
        };

        /// <summary>
        /// By default, reading does not choose types from type names; the overload that takes
        /// settings lets a caller pick otherwise.
        /// </summary>
        private static JsonSerializerSettings DefaultJsonDeserializerSettings => new()
        {
            TypeNameHandling = TypeNameHandling.None
        };

        private static DataContractJsonSerializerSettings DefaultDataContractJsonSerializerSettings => new()
        {
            EmitTypeInformation = System.Runtime.Serialization.EmitTypeInformation.AsNeeded
        };

        // Content Deserialize
        // ---------------------------------------------------------------------

        public static async Task<T> DeserializeAsync<T>(this HttpContent content)
        {
            var serializerSettings = DefaultJsonDeserializerSettings;
            return await DeserializeAsync<T>(content, serializerSettings);
        }

        public static async Task<T> DeserializeAsync<T>(this HttpContent content, JsonSerializerSettings serializerSettings)
        {
            // ConfigureAwait(false) lets the rest run without returning to the caller's
            // synchronization context, and the stream is disposed when the method exits.
            using var stream = await content.ReadAsStreamAsync().ConfigureAwait(false);
            if (stream == null || !stream.CanRead)
            {
                return default(T);
            }

            using var reader = new StreamReader(stream);
            using var jsonReader = new JsonTextReader(reader);
            var serializer = JsonSerializer.Create(serializerSettings);
            // Deserializes directly from the stream without first reading the whole body into a
            // string.
            return serializer.Deserialize<T>(jsonReader);
        }

        public static async Task<T> DeserializeAsync<T>(this HttpContent content, DataContractJsonSerializerSettings serializerSettings)
        {
            using var stream = await content.ReadAsStreamAsync().ConfigureAwait(false);
            if (stream == null || !stream.CanRead)
            {
                return default(T);
            }

            var serializer = new DataContractJsonSerializer(typeof(T), serializerSettings);
            var obj = serializer.ReadObject(stream);
            // A null result and an object of another type both fall back to default(T) rather than
            // failing on the cast.
            if (obj is not T)
            {
                return default(T);
            }

            return (T)obj;
        }

        // Content Serialize
        // ---------------------------------------------------------------------

        public static HttpContent SerializeToJsonHttpContent(object content)
        {
            HttpContent httpContent = null;
            if (content != null)
            {
                var stream = new MemoryStream();
                // Passing null selects the Json.NET defaults, so this overload writes $type
                // entries where Auto allows.
                SerializeJsonIntoStreamJsonNet(content, stream, null);
                // Writing leaves the position at the end, and rewinding lets StreamContent send
                // the body from its first byte.
                stream.Seek(0, SeekOrigin.Begin);
                httpContent = new StreamContent(stream);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            }

            return httpContent;
        }

        public static HttpContent SerializeToJsonHttpContent(object content, JsonSerializerSettings serializerSettings)
        {
            HttpContent httpContent = null;
            if (content != null)
            {
                var stream = new MemoryStream();
                SerializeJsonIntoStreamJsonNet(content, stream, serializerSettings);
                stream.Seek(0, SeekOrigin.Begin);
                httpContent = new StreamContent(stream);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            }

            return httpContent;
        }

        public static HttpContent SerializeToJsonHttpContent(object content, DataContractJsonSerializerSettings serializerSettings)
        {
            HttpContent httpContent = null;
            if (content != null)
            {
                var stream = new MemoryStream();
                SerializeJsonIntoStreamDataContractJson(content, stream, serializerSettings);
                stream.Seek(0, SeekOrigin.Begin);
                httpContent = new StreamContent(stream);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            }

            return httpContent;
        }

        private static void SerializeJsonIntoStreamJsonNet(object value, Stream stream, JsonSerializerSettings serializerSettings)
        {
            if (serializerSettings == null)
            {
                serializerSettings = DefaultJsonSerializerSettings;
            }

            // The encoding writes no byte order mark and the buffer is 1024 chars. The last
            // argument leaves the stream open when the writer is disposed, so the MemoryStream
            // stays usable for StreamContent.
            using var streamWriter = new StreamWriter(stream, new UTF8Encoding(false), 1024, true);
            using var jsonTextWriter = new JsonTextWriter(streamWriter);

            jsonTextWriter.Formatting = Newtonsoft.Json.Formatting.None;
            var serializer = JsonSerializer.Create(serializerSettings);
            serializer.Serialize(jsonTextWriter, value);
            // Pushes buffered text through to the stream before the writers are disposed.
            jsonTextWriter.Flush();
        }

        private static void SerializeJsonIntoStreamDataContractJson(object value, Stream stream, DataContractJsonSerializerSettings serializerSettings)
        {
            serializerSettings ??= DefaultDataContractJsonSerializerSettings;

            // The runtime type, not object, defines the data contract, so the members of the
            // actual class are written.
            var serializer = new DataContractJsonSerializer(value.GetType(), serializerSettings);
            serializer.WriteObject(stream, value);
        }
    }
}
