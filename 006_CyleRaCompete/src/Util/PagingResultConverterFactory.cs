/*
 * Lets System.Text.Json handle any PagingResult by creating a PagingResultConverter whose page
 * type is that PagingResult itself and whose item type is its single type argument. The type needs
 * a public parameterless constructor, or MakeGenericType throws.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Handles every PagingResult&lt;T&gt; with <see cref="PagingResultConverter{TPage, T}"/>.
    /// </summary>
    public class PagingResultConverterFactory : JsonConverterFactory
    {
        public override bool CanConvert(Type typeToConvert) =>
            typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(PagingResult<>);

        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options) =>
            (JsonConverter)Activator.CreateInstance(
                typeof(PagingResultConverter<,>).MakeGenericType(typeToConvert, typeToConvert.GetGenericArguments()[0]));
    }
}
