// Stand-in for the CyleRa Graph API's answers, shared by the stand-in's Graph areas (competitions, course play, customer
// friends, pools): the ResponseWrapper/EmptyResponse envelope with its success or failure metadata, paged lists and
// "$type"-tagged items. Not the real server.
using System.Text.Json;
using System.Text.Json.Nodes;
using Golf.Abstractions;
using Golf.Abstractions.Paging;

namespace CyleRaApi
{
    /// <summary>
    /// The Graph API's envelope and paging, each answer written with its area's JSON settings.
    /// </summary>
    internal static class GraphAnswers
    {
        public static ResponseResult Success => new() { ResponseType = ResponseType.Success };

        public static IResult Ok<T>(T data, JsonSerializerOptions json) => Results.Json(new ResponseWrapper<T> { Data = data, ResultMetadata = Success }, json);

        public static IResult Done(JsonSerializerOptions json) => Results.Json(new EmptyResponse { ResultMetadata = Success }, json);

        /// <summary>
        /// A refusal: the HTTP status with the failure metadata the Graph clients read, the message user-friendly.
        /// </summary>
        public static IResult Fail(int status, string code, string message, JsonSerializerOptions json) => Results.Json(new EmptyResponse
        {
            ResultMetadata = new ResponseResult
            {
                ResponseType = ResponseType.Failure,
                ErrorDetails = new List<ErrorDetail> { new() { ErrorCode = code, ErrorMessage = message, IsUserFriendly = true } }
            }
        }, json, statusCode: status);

        /// <summary>
        /// One page (1-based) of <paramref name="all"/>; a size of 0 or less means all of them.
        /// </summary>
        public static TPage Page<TPage, T>(IEnumerable<T> all, int page, int size) where TPage : PagingResult<T>, new()
        {
            var list = all.ToList();
            page = Math.Max(1, page);
            size = size > 0 ? size : Math.Max(list.Count, 1);
            return new TPage
            {
                Paging = new Paging { Page = page, RecordsPerPage = size },
                Items = list.Skip((int)Math.Min((long)(page - 1) * size, int.MaxValue)).Take(size).ToList(),
                TotalRecords = list.Count,
            };
        }

        public static PagingResult<T> Page<T>(IEnumerable<T> all, int page, int size) => Page<PagingResult<T>, T>(all, page, size);

        /// <summary>
        /// The item serialized as its own type, with "$type" naming it for 006's polymorphic converters.
        /// </summary>
        public static JsonNode Typed(object value, JsonSerializerOptions json)
        {
            var node = JsonSerializer.SerializeToNode(value, value.GetType(), json);
            node["$type"] = value.GetType().FullName;
            return node;
        }
    }
}
