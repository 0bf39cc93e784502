#pragma warning disable
#nullable enable
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;

namespace Refit.Implementation
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::Refit;

    internal static partial class Generated
    {
        // CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi
        partial class CyleRaCompeteServicesGraphApiRefitICustomerFriendsApi : global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi
        {
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.GetFriendRequestsAsync(global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequestStatus statusFilter, int? page, int? recordsPerPage)
            {
                object[] ______arguments = new object?[] { statusFilter, page, recordsPerPage };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestsAsync", ______typeParameters12))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.GetSuggestedFriendsAsync(int? page, int? recordsPerPage)
            {
                object[] ______arguments = new object?[] { page, recordsPerPage };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetSuggestedFriendsAsync", ______typeParameters13))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.RejectSuggestedFriendAsync(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.RejectSuggestedFriendRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("RejectSuggestedFriendAsync", ______typeParameters14))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.AccepPendingFriendRequestAsync(string customerId)
            {
                object[] ______arguments = new object?[] { customerId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("AccepPendingFriendRequestAsync", ______typeParameters15))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.RecentSocialInteractionProfileEntryBase>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.GetSocialInteractionUsers(string? filter, int page, int recordsPerPage, global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.ProfileTypeFilter[]? profileTypeFilters)
            {
                object[] ______arguments = new object?[] { filter, page, recordsPerPage, profileTypeFilters };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.RecentSocialInteractionProfileEntryBase>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetSocialInteractionUsers", ______typeParameters16))(Client, ______arguments)!).ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(int?), typeof(int?), typeof(string), typeof(int?), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequestStatus), typeof(int?), typeof(int?) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(int?), typeof(int?) };
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.RejectSuggestedFriendRequest) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(string), typeof(int), typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.ProfileTypeFilter[]) };
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int?), typeof(int?), typeof(string), typeof(int?), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequestStatus), typeof(int?), typeof(int?) };
            private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(int?), typeof(int?) };
            private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.RejectSuggestedFriendRequest) };
            private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(string), typeof(int), typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.ProfileTypeFilter[]) };
        }

        // CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaCompeteServicesGraphApiRefitCustomerICustomerOffPlatformContactApi : global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi
        {
            
            
            public System.Net.Http.HttpClient Client { get; }
            
            private readonly global::Refit.IRequestBuilder requestBuilder;
            
            public CyleRaCompeteServicesGraphApiRefitCustomerICustomerOffPlatformContactApi(
            System.Net.Http.HttpClient client,
            global::Refit.IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>> GetOffPlatformContactListAsync(string? filter, int searchFields, global::Golf.Abstractions.Paging.SortDirection sortDirection, global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContactSortField sortField, int page, int recordsPerPage)
            {
                object[] ______arguments = new object?[] { filter, searchFields, sortDirection, sortField, page, recordsPerPage };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetOffPlatformContactListAsync", ______typeParameters))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>> CreateOffPlatformContactAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("CreateOffPlatformContactAsync", ______typeParameters0))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.List<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>> CreateOffPlatformContactsAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactsRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.List<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("CreateOffPlatformContactsAsync", ______typeParameters1))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>> GetOffPlatformContactByIdAsync(int offPlatformContactId)
            {
                object[] ______arguments = new object?[] { offPlatformContactId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetOffPlatformContactByIdAsync", ______typeParameters2))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> DeleteOffPlatformContactByIdAsync(int offPlatformContactId)
            {
                object[] ______arguments = new object?[] { offPlatformContactId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("DeleteOffPlatformContactByIdAsync", ______typeParameters3))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> UpdateOffPlatformContactByIdAsync(int offPlatformContactId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.UpdateOffPlatformContactRequest request)
            {
                object[] ______arguments = new object?[] { offPlatformContactId, request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("UpdateOffPlatformContactByIdAsync", ______typeParameters4))(Client, ______arguments)!).ConfigureAwait(false);
            }
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi.GetOffPlatformContactListAsync(string? filter, int searchFields, global::Golf.Abstractions.Paging.SortDirection sortDirection, global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContactSortField sortField, int page, int recordsPerPage)
            {
                object[] ______arguments = new object?[] { filter, searchFields, sortDirection, sortField, page, recordsPerPage };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetOffPlatformContactListAsync", ______typeParameters5))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi.CreateOffPlatformContactAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("CreateOffPlatformContactAsync", ______typeParameters6))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.List<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi.CreateOffPlatformContactsAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactsRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.List<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("CreateOffPlatformContactsAsync", ______typeParameters7))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi.GetOffPlatformContactByIdAsync(int offPlatformContactId)
            {
                object[] ______arguments = new object?[] { offPlatformContactId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContact>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetOffPlatformContactByIdAsync", ______typeParameters8))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi.DeleteOffPlatformContactByIdAsync(int offPlatformContactId)
            {
                object[] ______arguments = new object?[] { offPlatformContactId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("DeleteOffPlatformContactByIdAsync", ______typeParameters9))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ICustomerOffPlatformContactApi.UpdateOffPlatformContactByIdAsync(int offPlatformContactId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.UpdateOffPlatformContactRequest request)
            {
                object[] ______arguments = new object?[] { offPlatformContactId, request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("UpdateOffPlatformContactByIdAsync", ______typeParameters10))(Client, ______arguments)!).ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(int), typeof(global::Golf.Abstractions.Paging.SortDirection), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContactSortField), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactRequest) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactsRequest) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.UpdateOffPlatformContactRequest) };
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(string), typeof(int), typeof(global::Golf.Abstractions.Paging.SortDirection), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact.OffPlatformContactSortField), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactRequest) };
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.CreateOffPlatformContactsRequest) };
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(int) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(int) };
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact.UpdateOffPlatformContactRequest) };
        }

        // CyleRa.Compete.Services.GraphApi.Refit.ICustomerProfileApi
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaCompeteServicesGraphApiRefitICustomerProfileApi : global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerProfileApi
        {
            
            
            public System.Net.Http.HttpClient Client { get; }
            
            private readonly global::Refit.IRequestBuilder requestBuilder;
            
            public CyleRaCompeteServicesGraphApiRefitICustomerProfileApi(
            System.Net.Http.HttpClient client,
            global::Refit.IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>> GetCustomerProfileAsync(string customerId)
            {
                object[] ______arguments = new object?[] { customerId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetCustomerProfileAsync", ______typeParameters))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IDictionary<string, global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>>> GetCustomersProfileByEmailAsync(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.GetCustomersByEmailRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IDictionary<string, global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetCustomersProfileByEmailAsync", ______typeParameters0))(Client, ______arguments)!).ConfigureAwait(false);
            }
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerProfileApi.GetCustomerProfileAsync(string customerId)
            {
                object[] ______arguments = new object?[] { customerId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetCustomerProfileAsync", ______typeParameters1))(Client, ______arguments)!).ConfigureAwait(false);
            }

            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IDictionary<string, global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICustomerProfileApi.GetCustomersProfileByEmailAsync(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.GetCustomersByEmailRequest request)
            {
                object[] ______arguments = new object?[] { request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IDictionary<string, global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileDetail>>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetCustomersProfileByEmailAsync", ______typeParameters2))(Client, ______arguments)!).ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.GetCustomersByEmailRequest) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.GetCustomersByEmailRequest) };
        }

        // CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class CyleRaCompeteServicesGraphApiRefitCustomerILinkedHandicapApi : global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi
        {
            
            
            public System.Net.Http.HttpClient Client { get; }
            
            private readonly global::Refit.IRequestBuilder requestBuilder;
            
            public CyleRaCompeteServicesGraphApiRefitCustomerILinkedHandicapApi(
            System.Net.Http.HttpClient client,
            global::Refit.IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.EmptyResponse>> RequestHandicapAccessAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer.GolferAccessRequest request, string provider, string golferID)
            {
                object[] ______arguments = new object?[] { request, provider, golferID };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.EmptyResponse>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("RequestHandicapAccessAsync", ______typeParameters))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.EmptyResponse>> RevokeHandicapAccessAsync(string provider, string golferID)
            {
                object[] ______arguments = new object?[] { provider, golferID };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.EmptyResponse>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("RevokeHandicapAccessAsync", ______typeParameters0))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessGolfer>> GetHandicapAccessStatusAsync(string provider, string golferID)
            {
                object[] ______arguments = new object?[] { provider, golferID };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessGolfer>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetHandicapAccessStatusAsync", ______typeParameters1))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessGolfer>> GetCustomerHandicapAccessStatusAsync(string provider)
            {
                object[] ______arguments = new object?[] { provider };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessGolfer>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetCustomerHandicapAccessStatusAsync", ______typeParameters2))(Client, ______arguments)!).ConfigureAwait(false);
            }

            
            
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.GolferDetail>> GetGolferDetailAsync(string provider, string golferID)
            {
                object[] ______arguments = new object?[] { provider, golferID };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.GolferDetail>>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetGolferDetailAsync", ______typeParameters3))(Client, ______arguments)!).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
#nullable restore
