namespace Refit.Implementation;

internal static partial class Generated
{
    private partial class CyleRaCompeteServicesGraphApiRefitICompetitionsApi: CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi
    {
        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.GetCompetitionDetailAsync(int competitionId)
        {
            var ______arguments = new object[] { competitionId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailAsync", ______typeParameters12);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.GetCompetitionDetailGuestAsync(int competitionId)
        {
            var ______arguments = new object[] { competitionId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailGuestAsync", ______typeParameters13);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.GetCompetitionDetailBySearchCodeAsync(string searchCode)
        {
            var ______arguments = new object[] { searchCode };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailBySearchCodeAsync", ______typeParameters14);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.GetCompetitionDetailBySearchCodeGuestAsync(string searchCode)
        {
            var ______arguments = new object[] { searchCode };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailBySearchCodeGuestAsync", ______typeParameters15);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.CreateSimpleCompetitionAsync(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateSimpleCompetitionRequest competitionRequest)
        {
            var ______arguments = new object[] { competitionRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateSimpleCompetitionAsync", ______typeParameters16);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.CreateCompetitionAsync(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionRequest competitionRequest)
        {
            var ______arguments = new object[] { competitionRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateCompetitionAsync", ______typeParameters17);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.UpdateCompetitionAsync(int competitionId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionRequest competitionRequest)
        {
            var ______arguments = new object[] { competitionId, competitionRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompetitionAsync", ______typeParameters18);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.UpdateCompetitionDivisionAsync(int competitionId, int competitionDivisionId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionDivisionRequest competitionRequest)
        {
            var ______arguments = new object[] { competitionId, competitionDivisionId, competitionRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompetitionDivisionAsync", ______typeParameters19);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.CloseCompetitionAsync(int competitionId)
        {
            var ______arguments = new object[] { competitionId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CloseCompetitionAsync", ______typeParameters20);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.CancelCompetitionAsync(int competitionId)
        {
            var ______arguments = new object[] { competitionId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CancelCompetitionAsync", ______typeParameters21);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.SearchCompetitionsAsync(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest searchQuery)
        {
            var ______arguments = new object[] { searchQuery };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SearchCompetitionsAsync", ______typeParameters22);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.SearchCompetitionsGuestAsync(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest searchQuery)
        {
            var ______arguments = new object[] { searchQuery };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SearchCompetitionsGuestAsync", ______typeParameters23);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi.GetCreatedOrJoinedCompetitions(int page, int recordsPerPage, string startDateUtc, string endDateUtc, int[] competitionStatuses)
        {
            var ______arguments = new object[] { page, recordsPerPage, startDateUtc, endDateUtc, competitionStatuses };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCreatedOrJoinedCompetitions", ______typeParameters24);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }
        private static readonly System.Type[] ______typeParameters = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters0 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters1 = 
        [
            typeof(string),
        ];
        private static readonly System.Type[] ______typeParameters2 = 
        [
            typeof(string),
        ];
        private static readonly System.Type[] ______typeParameters3 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateSimpleCompetitionRequest),
        ];
        private static readonly System.Type[] ______typeParameters4 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionRequest),
        ];
        private static readonly System.Type[] ______typeParameters5 = 
        [
            typeof(int),
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionRequest),
        ];
        private static readonly System.Type[] ______typeParameters6 = 
        [
            typeof(int),
            typeof(int),
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionDivisionRequest),
        ];
        private static readonly System.Type[] ______typeParameters7 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters8 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters9 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest),
        ];
        private static readonly System.Type[] ______typeParameters10 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest),
        ];
        private static readonly System.Type[] ______typeParameters11 = 
        [
            typeof(int),
            typeof(int),
            typeof(string),
            typeof(string),
            typeof(int[]),
        ];
        private static readonly System.Type[] ______typeParameters12 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters13 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters14 = 
        [
            typeof(string),
        ];
        private static readonly System.Type[] ______typeParameters15 = 
        [
            typeof(string),
        ];
        private static readonly System.Type[] ______typeParameters16 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateSimpleCompetitionRequest),
        ];
        private static readonly System.Type[] ______typeParameters17 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionRequest),
        ];
        private static readonly System.Type[] ______typeParameters18 = 
        [
            typeof(int),
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionRequest),
        ];
        private static readonly System.Type[] ______typeParameters19 = 
        [
            typeof(int),
            typeof(int),
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionDivisionRequest),
        ];
        private static readonly System.Type[] ______typeParameters20 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters21 = 
        [
            typeof(int),
        ];
        private static readonly System.Type[] ______typeParameters22 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest),
        ];
        private static readonly System.Type[] ______typeParameters23 = 
        [
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest),
        ];
        private static readonly System.Type[] ______typeParameters24 = 
        [
            typeof(int),
            typeof(int),
            typeof(string),
            typeof(string),
            typeof(int[]),
        ];
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    [SharedRefitInternalGenerated.Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private class CyleRaCompeteServicesGraphApiRefitICompetitionScorecardsApi: CyleRa.Compete.Services.GraphApi.Refit.ICompetitionScorecardsApi
    {
        readonly IRequestBuilder requestBuilder;

        public System.Net.Http.HttpClient Client { get; }

        /// <inheritdoc />
        public CyleRaCompeteServicesGraphApiRefitICompetitionScorecardsApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder=requestBuilder;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> LinkPlayerRoundToCompetitionEntryAsync(int competitionId, int divisionId, int roundId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SubmitPlayerRoundToCompetitionEntryRequest request)
        {
            var ______arguments = new object[] { competitionId, divisionId, roundId, request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("LinkPlayerRoundToCompetitionEntryAsync", ______typeParameters);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> CyleRa.Compete.Services.GraphApi.Refit.ICompetitionScorecardsApi.LinkPlayerRoundToCompetitionEntryAsync(int competitionId, int divisionId, int roundId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SubmitPlayerRoundToCompetitionEntryRequest request)
        {
            var ______arguments = new object[] { competitionId, divisionId, roundId, request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("LinkPlayerRoundToCompetitionEntryAsync", ______typeParameters0);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }
        private static readonly System.Type[] ______typeParameters = 
        [
            typeof(int),
            typeof(int),
            typeof(int),
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SubmitPlayerRoundToCompetitionEntryRequest),
        ];
        private static readonly System.Type[] ______typeParameters0 = 
        [
            typeof(int),
            typeof(int),
            typeof(int),
            typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SubmitPlayerRoundToCompetitionEntryRequest),
        ];
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    [SharedRefitInternalGenerated.Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private partial class CyleRaCompeteServicesGraphApiRefitICustomerFriendsApi: CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi
    {
        readonly IRequestBuilder requestBuilder;

        public System.Net.Http.HttpClient Client { get; }

        /// <inheritdoc />
        public CyleRaCompeteServicesGraphApiRefitICustomerFriendsApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder=requestBuilder;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>> AcceptOrSendFriendRequestAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptOrSendFriendRequestAsync", ______typeParameters);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> RemoveFriendAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RemoveFriendAsync", ______typeParameters0);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>> GetFriendsAsync(int? page, int? recordsPerPage, string sortBy, int? sortDirection, string nameFilter)
        {
            var ______arguments = new object[] { page, recordsPerPage, sortBy, sortDirection, nameFilter };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendsAsync", ______typeParameters1);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> DeclineFriendRequestAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeclineFriendRequestAsync", ______typeParameters2);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>>> GetFriendRequestsAsync(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequestStatus statusFilter, int? page, int? recordsPerPage)
        {
            var ______arguments = new object[] { statusFilter, page, recordsPerPage };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestsAsync", ______typeParameters3);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>> GetSuggestedFriendsAsync(int? page, int? recordsPerPage)
        {
            var ______arguments = new object[] { page, recordsPerPage };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSuggestedFriendsAsync", ______typeParameters4);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> RejectSuggestedFriendAsync(CyleRa.Services.Graph.Abstractions.V1.Requests.Customer.RejectSuggestedFriendRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RejectSuggestedFriendAsync", ______typeParameters5);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> AccepPendingFriendRequestAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AccepPendingFriendRequestAsync", ______typeParameters6);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.RecentSocialInteractionProfileEntryBase>>> GetSocialInteractionUsers(string filter, int page, int recordsPerPage, CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.ProfileTypeFilter[] profileTypeFilters)
        {
            var ______arguments = new object[] { filter, page, recordsPerPage, profileTypeFilters };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSocialInteractionUsers", ______typeParameters7);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.RecentSocialInteractionProfileEntryBase>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }
        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>> CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.AcceptOrSendFriendRequestAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptOrSendFriendRequestAsync", ______typeParameters8);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.FriendRequest>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.RemoveFriendAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RemoveFriendAsync", ______typeParameters9);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>> CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.GetFriendsAsync(int? page, int? recordsPerPage, string sortBy, int? sortDirection, string nameFilter)
        {
            var ______arguments = new object[] { page, recordsPerPage, sortBy, sortDirection, nameFilter };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendsAsync", ______typeParameters10);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }

        /// <inheritdoc />
        async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> CyleRa.Compete.Services.GraphApi.Refit.ICustomerFriendsApi.DeclineFriendRequestAsync(string customerId)
        {
            var ______arguments = new object[] { customerId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeclineFriendRequestAsync", ______typeParameters11);
            var taskAwaiter = ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            var ______result = await taskAwaiter;
            return ______result;
        }
    }
}
