/*
 * Gives access to linked handicap providers: requesting and revoking access to a golfer's
 * handicap, checking access status, reading golfer details and handicap history, searching
 * golfers, listing providers and posting scores. Most methods take a provider string and a golfer
 * ID and forward them, with any request body, to the injected handicap API client. Each call is
 * wrapped as an async delegate in the inherited GetHttpRequestResult, and no values are checked or
 * changed here before they are sent.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Refit.Customer;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    public class LinkedHandicapService : BaseGraphService, ILinkedHandicapService
    {
        /// <summary>
        /// Has a setter as well as a getter, so a subclass can replace the client after
        /// construction; the constructor's null check covers only the first assignment.
        /// </summary>
        protected ILinkedHandicapApi LinkedHandicapApi { get; set; }

        public LinkedHandicapService(ILinkedHandicapApi linkedHandicapApi)
        {
            LinkedHandicapApi = linkedHandicapApi ?? throw new System.ArgumentNullException(nameof(linkedHandicapApi));
        }

        public async Task RequestHandicapAccessAsync(GolferAccessRequest request, string provider, string golferID)
        {
            await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.RequestHandicapAccessAsync(request, provider, golferID));
        }

        public async Task RevokeHandicapAccessAsync(string provider, string golferID)
        {
            await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.RevokeHandicapAccessAsync(provider, golferID));
        }

        public async Task<AccessGolfer> GetHandicapAccessStatusAsync(string provider, string golferID)
        {
            return await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.GetHandicapAccessStatusAsync(provider, golferID));
        }

        /// <summary>
        /// Unlike GetHandicapAccessStatusAsync, this takes only the provider and no golfer ID.
        /// </summary>
        public async Task<AccessGolfer> GetCustomerHandicapAccessStatusAsync(string provider)
        {
            return await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.GetCustomerHandicapAccessStatusAsync(provider));
        }

        public async Task<GolferDetail> GetGolferDetailAsync(string provider, string golferID)
        {
            return await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.GetGolferDetailAsync(provider, golferID));
        }
        /// <summary>
        /// Optional arguments default to empty strings for lastName, state and country, page 0 and
        /// 10 records per page; for example GolferSearchAsync("p", "id") sends "p", "id", "", "",
        /// "", 0 and 10 to the client.
        /// </summary>
        public async Task<PagingResult<GolferBase>> GolferSearchAsync(string provider, string golferID, string lastName = "", string state = "", string country = "", int page = 0, int recordsPerPage = 10)
        {
            return await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.GolferSearchAsync(provider, golferID, lastName, state, country, page, recordsPerPage));
        }

        /// <summary>
        /// Takes no arguments and returns the provider list as the client yields it; a provider
        /// value from this list is what the other methods expect.
        /// </summary>
        public async Task<List<GPAProvider>> GetProviderListAsync()
        {
            return await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.GetProviderListAsync()
            );
        }

        public async Task<HandicapHistory> GetHandicapHistory(string provider, string golferID, HandicapHistoryRequest request)
        {
            return await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.GetHandicapHistory(provider, golferID, request)
            );
        }

        /// <summary>
        /// Posting scores returns nothing to the caller; the wrapped call is still awaited, so this
        /// task finishes only after the client call does.
        /// </summary>
        public async Task PostScoresAsync(string provider, string golferID, GolferPostScoresRequest request)
        {
            await GetHttpRequestResult(async () =>
                await LinkedHandicapApi.PostScoresAsync(provider, golferID, request)
            );
        }
    }
}
