/*
 * Defines a service contract that mirrors ILinkedHandicapApi method for method, with the same
 * provider and golfer arguments. Each result is the bare payload type, without the
 * ResponseWrapper. The calls that return EmptyResponse in the Refit client (request access, revoke
 * access and post scores) return a plain Task here.
 */
using Golf.Abstractions.Extensions;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.GraphApi.Refit.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    public interface ILinkedHandicapService
    {
        Task RequestHandicapAccessAsync(GolferAccessRequest request, string provider, string golferID);
        Task RevokeHandicapAccessAsync(string provider, string golferID);
        Task<AccessGolfer> GetHandicapAccessStatusAsync(string provider, string golferID);
        Task<AccessGolfer> GetCustomerHandicapAccessStatusAsync(string provider);
        Task<GolferDetail> GetGolferDetailAsync(string provider, string golferID);
        /// <summary>
        /// The paging and filter arguments line up in order with
        /// ILinkedHandicapApi.GolferSearchAsync.
        /// </summary>
        Task<PagingResult<GolferBase>> GolferSearchAsync(string provider, string golferID, string lastName, string state, string country, int page, int recordsPerPage);
        Task<List<GPAProvider>> GetProviderListAsync();
        Task<HandicapHistory> GetHandicapHistory(string provider, string golferID, HandicapHistoryRequest request);
        Task PostScoresAsync(string provider, string golferID, GolferPostScoresRequest request);
    }
}
