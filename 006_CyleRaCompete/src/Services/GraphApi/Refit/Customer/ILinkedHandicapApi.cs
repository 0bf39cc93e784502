/*
 * Declares a Refit client for the v2 golfer handicap endpoints: requesting, revoking and checking
 * access, golfer detail and search, handicap history, and posting scores. Every method except the
 * provider list takes a provider string as the first route segment, so each call targets one
 * provider. Every method carries CustomerTokenHeader. Results come wrapped in ResponseWrapper,
 * with EmptyResponse as the payload where nothing is returned.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit.Customer 
{
    public interface ILinkedHandicapApi
    {
        /// <summary>
        /// The provider and golferID arguments fill the route placeholders, and the access request
        /// is serialized as the body.
        /// </summary>
        [Post("/api/v2/{provider}/golfer/{golferId}/access")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> RequestHandicapAccessAsync([Body] GolferAccessRequest request, [AliasAs("provider")] string provider, [AliasAs("golferId")] string golferID);

        [Delete("/api/v2/{provider}/golfer/{golferId}/revoke")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> RevokeHandicapAccessAsync([AliasAs("provider")] string provider, [AliasAs("golferId")] string golferID);

        [Get("/api/v2/{provider}/golfer/{golferId}/accessStatus")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<AccessGolfer>> GetHandicapAccessStatusAsync([AliasAs("provider")] string provider, [AliasAs("golferId")] string golferID);

        /// <summary>
        /// Unlike GetHandicapAccessStatusAsync, this call takes no golfer id and reads the status
        /// for the customer instead.
        /// </summary>
        [Get("/api/v2/{provider}/golfer/customerAccess")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<AccessGolfer>> GetCustomerHandicapAccessStatusAsync([AliasAs("provider")] string provider);

        [Get("/api/v2/{provider}/golfer/{golferId}/get")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<GolferDetail>> GetGolferDetailAsync([AliasAs("provider")] string provider, [AliasAs("golferId")] string golferID);

        /// <summary>
        /// The route has no {golferId} placeholder, so golferID is sent as a golferId query value
        /// with lastName, state, country, page and recordsPerPage.
        /// </summary>
        [Get("/api/v2/{provider}/golfer/search")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<GolferBase>>> GolferSearchAsync([AliasAs("provider")] string provider, [AliasAs("golferId")] string golferID, [AliasAs("lastName")] string lastName,
                                                                                                               [AliasAs("state")] string state, [AliasAs("country")] string country, [AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage);

        /// <summary>
        /// This is the only call here without a provider segment in its route.
        /// </summary>
        [Get("/api/v2/provider")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<List<GPAProvider>>> GetProviderListAsync();

        /// <summary>
        /// The parameters have no AliasAs, so Refit matches provider and golferID to the
        /// placeholders by their own names. The history criteria are sent as a POST body.
        /// </summary>
        [Post("/api/v2/{provider}/golfer/{golferID}/handicapHistory")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<HandicapHistory>> GetHandicapHistory(string provider, string golferID, [Body] HandicapHistoryRequest request);

        [Post("/api/v2/{provider}/golfer/{golferId}/postScores")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<EmptyResponse>> PostScoresAsync([AliasAs("provider")] string provider, [AliasAs("golferId")] string golferID, [Body] GolferPostScoresRequest request);
    }
}
