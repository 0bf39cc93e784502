/*
 * Lets System.Text.Json read and write any PagedSearchResultSet by creating a
 * PagingResultConverter closed over the set type and its first type argument.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Handles every PagedSearchResultSet&lt;TResult, TData&gt;, a page of TResult hits, with
    /// <see cref="PagingResultConverter{TPage, T}"/>.
    /// </summary>
    public class PagedSearchResultSetConverterFactory : JsonConverterFactory
    {
        public override bool CanConvert(Type typeToConvert) =>
            typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(PagedSearchResultSet<,>);

        /// <summary>
        /// MakeGenericType needs the set type to meet the converter's constraints: a PagingResult
        /// of that first argument with a public parameterless constructor. Otherwise it throws
        /// ArgumentException.
        /// </summary>
        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options) =>
            (JsonConverter)Activator.CreateInstance(
                typeof(PagingResultConverter<,>).MakeGenericType(typeToConvert, typeToConvert.GetGenericArguments()[0]));
    }
}
