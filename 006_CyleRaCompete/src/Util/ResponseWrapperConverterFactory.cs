/*
 * Lets System.Text.Json handle any ResponseWrapper by creating a ResponseWrapperConverter with the
 * same type argument, so the wrapper for each payload type gets its own converter instance.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Handles every ResponseWrapper&lt;T&gt; with <see cref="ResponseWrapperConverter{T}"/>.
    /// </summary>
    public class ResponseWrapperConverterFactory : JsonConverterFactory
    {
        public override bool CanConvert(Type typeToConvert) =>
            typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(ResponseWrapper<>);

        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options) =>
            (JsonConverter)Activator.CreateInstance(typeof(ResponseWrapperConverter<>).MakeGenericType(typeToConvert.GetGenericArguments()));
    }
}
