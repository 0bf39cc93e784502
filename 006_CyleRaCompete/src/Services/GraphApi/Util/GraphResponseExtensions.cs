/*
 * Reads a Graph response's metadata to decide success, and turns a failure into a GeneralException
 * carrying the first user-friendly error message.
 */
using Golf.Abstractions;
using CyleRa.Compete.Errors;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class GraphResponseExtensions
    {
        public static bool IsSuccess(this ResponseBase response)
        {
            return response?.ResultMetadata != null && (response.ResultMetadata.ResponseType == ResponseType.Success);
        }

        /// <summary>
        /// A null response or missing metadata counts as failure, so it yields an exception whose
        /// message may be null.
        /// </summary>
        public static Exception TryGetResponseError(this ResponseBase response)
        {
            if (!response.IsSuccess())
            {
                return new GeneralException(null, response?.ResultMetadata?.GetErrorMessage());
            }

            return null;
        }

        public static string GetErrorMessage(this ResponseResult responseResult)
        {
            return responseResult?.ErrorDetails?.FirstOrDefault(x => x.IsUserFriendly)?.ErrorMessage;
        }
    }
}
