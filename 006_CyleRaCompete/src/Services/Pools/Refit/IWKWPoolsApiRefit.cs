/*
 * Refit declarations of the MELRONIX account endpoints under /api/v2/customer/account: link is a
 * POST with a request body, read is a GET and unlink is a DELETE. Each one carries the
 * CustomerTokenHeader attribute.
 */
using System.Threading.Tasks;
using Golf.Abstractions;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.MELRONIX;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX;
using Refit;

namespace CyleRa.Compete.Services.Pools.Refit
{
    public interface IWKWPoolsApiRefit
    {
        [Post("/api/v2/customer/account/link/melronix")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<MELRONIXAccountInfo>> LinkMELRONIXAccountAsync([Body] LinkMELRONIXAccountRequest request);

        [Get("/api/v2/customer/account/melronix")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<MELRONIXAccountInfo>> GetMELRONIXAccountInfoAsync();

        /// <summary>
        /// Unlink returns an EmptyResponse, while link and read return account info wrapped in a
        /// ResponseWrapper.
        /// </summary>
        [Delete("/api/v2/customer/account/unlink/melronix")]
        [CustomerTokenHeader]
        Task<EmptyResponse> UnlinkMELRONIXAccountAsync();
    }
}
