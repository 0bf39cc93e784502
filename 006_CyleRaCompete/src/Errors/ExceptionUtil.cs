using CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert;
using Refit;

namespace CyleRa.Compete.Errors
{
    public static class ExceptionUtil
    {
        /// <summary>
        /// The message of the fault the service sent in the response body
        /// ({"ErrorCode":n,"Message":"..."}); null when the body holds no such fault.
        /// </summary>
        public static string GetContentMessage(ApiException exception)
        {
            var fault = FaultContractUtil.ConvertApiException(exception);
            return string.IsNullOrWhiteSpace(fault?.Message) ? null : fault.Message;
        }
    }
}
