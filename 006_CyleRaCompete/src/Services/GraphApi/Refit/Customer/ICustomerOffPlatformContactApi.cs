/*
 * Declares a Refit client for the v2 customer off-platform contact endpoints: a filtered, sorted
 * and paged list, single and batch creation, and get, delete and update by numeric id. Refit
 * generates the implementation at runtime. Every method carries CustomerTokenHeader and returns a
 * Task that completes when the HTTP call does.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit.Customer
{
    public interface ICustomerOffPlatformContactApi
    {
        /// <summary>
        /// None of the six parameters has a placeholder in the route, so Refit sends all of them as
        /// query string values under their AliasAs names.
        /// </summary>
        [Get("/api/v2/customer/offPlatformContact")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<OffPlatformContact>>> GetOffPlatformContactListAsync([AliasAs("filter")] string filter, [AliasAs("searchFields")] int searchFields, [AliasAs("sortDirection")] SortDirection sortDirection, [AliasAs("sortField")] OffPlatformContactSortField sortField, [AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage);

        [Post("/api/v2/customer/offPlatformContact")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<OffPlatformContact>> CreateOffPlatformContactAsync([Body] CreateOffPlatformContactRequest request);

        /// <summary>
        /// Batch creation posts to the /create sub-path and gets a list back, while single creation
        /// posts to the base path and gets one contact.
        /// </summary>
        [Post("/api/v2/customer/offPlatformContact/create")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<List<OffPlatformContact>>> CreateOffPlatformContactsAsync([Body] CreateOffPlatformContactsRequest request);

        [Get("/api/v2/customer/offPlatformContact/{offPlatformContactId}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<OffPlatformContact>> GetOffPlatformContactByIdAsync([AliasAs("offPlatformContactId")] int offPlatformContactId);

        /// <summary>
        /// Delete and update return EmptyResponse instead of a ResponseWrapper, so the caller gets
        /// no contact back.
        /// </summary>
        [Delete("/api/v2/customer/offPlatformContact/{offPlatformContactId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeleteOffPlatformContactByIdAsync([AliasAs("offPlatformContactId")] int offPlatformContactId);

        [Put("/api/v2/customer/offPlatformContact/{offPlatformContactId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> UpdateOffPlatformContactByIdAsync([AliasAs("offPlatformContactId")] int offPlatformContactId, [Body] UpdateOffPlatformContactRequest request);
    }
}
