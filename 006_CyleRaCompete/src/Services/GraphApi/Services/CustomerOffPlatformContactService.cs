/*
 * Wraps the off-platform contact API client so callers can page through, create one or many,
 * fetch, delete and update contacts. Every method hands its client call to the inherited
 * GetHttpRequestResult as an async delegate and passes all arguments through unchanged. Filtering,
 * sorting and any checking of the request objects are left to the client and whatever it calls.
 */
using Golf.Abstractions;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using System.Collections.Generic;
using System.Threading.Tasks;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    public class CustomerOffPlatformContactService : BaseGraphService, ICustomerOffPlatformContactService
    {
        /// <summary>
        /// Holds the client given to the constructor exactly as passed; every method calls through
        /// it.
        /// </summary>
        protected ICustomerOffPlatformContactApi OffPlatformApi { get; }

        public CustomerOffPlatformContactService(ICustomerOffPlatformContactApi api)
        {
            OffPlatformApi = api;
        }

        public async Task<PagingResult<OffPlatformContact>> GetOffPlatformContactListAsync(
            string filter,
            int searchFields,
            SortDirection sortDirection,
            OffPlatformContactSortField sortField,
            int page,
            int recordsPerPage)
        {
            // searchFields is a plain int sent as is, while sortDirection and sortField choose the
            // ordering of the returned page; page and recordsPerPage are forwarded without any
            // range check.
            return await GetHttpRequestResult(async () =>
                await OffPlatformApi.GetOffPlatformContactListAsync(
                    filter, 
                    searchFields, 
                    sortDirection, 
                    sortField, 
                    page, 
                    recordsPerPage)
            );
        }

        public async Task<OffPlatformContact> CreateOffPlatformContactAsync(CreateOffPlatformContactRequest request)
        {
            return await GetHttpRequestResult(async () => 
                await OffPlatformApi.CreateOffPlatformContactAsync(request)
            );
        }

        /// <summary>
        /// The bulk variant takes one request object and returns a List of created contacts,
        /// whereas the single variant returns one contact.
        /// </summary>
        public async Task<List<OffPlatformContact>> CreateOffPlatformContactsAsync(
            CreateOffPlatformContactsRequest request)
        {
            return await GetHttpRequestResult(async () => 
                await OffPlatformApi.CreateOffPlatformContactsAsync(request)
            );
        }

        /// <summary>
        /// Contacts are addressed by an int id here, unlike the string customer ids used by the
        /// friends service.
        /// </summary>
        public async Task<OffPlatformContact> GetOffPlatformContactByIdAsync(int offPlatformContactId)
        {
            return await GetHttpRequestResult(async () => 
                await OffPlatformApi.GetOffPlatformContactByIdAsync(offPlatformContactId)
            );
        }

        public async Task DeleteOffPlatformContactByIdAsync(int offPlatformContactId)
        {
            await GetHttpRequestResult(async () => 
                await OffPlatformApi.DeleteOffPlatformContactByIdAsync(offPlatformContactId)
            );
        }

        /// <summary>
        /// Update and delete return no value to the caller; they only await the wrapped call and
        /// discard any result it produces.
        /// </summary>
        public async Task UpdateOffPlatformContactByIdAsync(int offPlatformContactId, UpdateOffPlatformContactRequest request)
        {
            await GetHttpRequestResult(async () => 
                await OffPlatformApi.UpdateOffPlatformContactByIdAsync(offPlatformContactId, request)
            );
        }
    }
}
