/*
 * Implements ICompetitionsApi as a Refit HTTP client for competitions. It covers reads by id or
 * search code, variants suffixed Guest, creating a simple or full competition, and updating a
 * competition or one of its divisions. It also covers closing, cancelling, geo search, and listing
 * competitions the caller created or joined. Every method packs its parameters into an object
 * array in interface order and gets from requestBuilder a function for the method named by string
 * and matched by a Type array. It runs that function on Client, then casts and awaits the result.
 * Client and requestBuilder are fixed by the constructor and shared by all calls.
 */
namespace Refit.Implementation
{
#pragma warning disable

    static partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class CyleRaCompeteServicesGraphApiRefitICompetitionsApi
            : global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionsApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// The builder resolves a method name and type array into the function that builds and
            /// sends each request. It is set only in the constructor.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public CyleRaCompeteServicesGraphApiRefitICompetitionsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Both values are stored without a null check, so a null requestBuilder fails only
                // when the first call dereferences it.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> GetCompetitionDetailAsync(int competitionId)
            {
                // The single int is passed with ______typeParameters, the first array, which must
                // list exactly (int).
                var arguments = new object[] { competitionId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailAsync", ______typeParameters)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> GetCompetitionDetailGuestAsync(int competitionId)
            {
                // This has the same argument shape as GetCompetitionDetailAsync. Only the method
                // name string differs, so Refit resolves a different interface method and its
                // route with identical arguments.
                var arguments = new object[] { competitionId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailGuestAsync", ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> GetCompetitionDetailBySearchCodeAsync(string searchCode)
            {
                // searchCode is a reference type and is boxed as is, so a null searchCode sits in
                // the array as null.
                var arguments = new object[] { searchCode };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailBySearchCodeAsync", ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> GetCompetitionDetailBySearchCodeGuestAsync(string searchCode)
            {
                // This is the Guest counterpart of the search-code read. It differs only in method
                // name and type array.
                var arguments = new object[] { searchCode };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionDetailBySearchCodeGuestAsync", ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CreateSimpleCompetitionAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateSimpleCompetitionRequest competitionRequest)
            {
                // The whole CreateSimpleCompetitionRequest is the only argument. How it is sent is
                // set by the interface's Refit attributes.
                var arguments = new object[] { competitionRequest };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("CreateSimpleCompetitionAsync", ______typeParameters3)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CreateCompetitionAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionRequest competitionRequest)
            {
                // This works like CreateSimpleCompetitionAsync but takes CreateCompetitionRequest.
                // The two methods have different parameter types, so their type arrays differ too.
                var arguments = new object[] { competitionRequest };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("CreateCompetitionAsync", ______typeParameters4)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> UpdateCompetitionAsync(int competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionRequest competitionRequest)
            {
                // competitionId comes first and the request object second, matching the interface
                // order.
                var arguments = new object[] { competitionId, competitionRequest };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("UpdateCompetitionAsync", ______typeParameters5)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>> UpdateCompetitionDivisionAsync(int competitionId, int competitionDivisionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionDivisionRequest competitionRequest)
            {
                // The values are competition id, division id, then the request. The two ids share
                // the int type, so swapping them would still match the type array and would target
                // the wrong record.
                var arguments = new object[] { competitionId, competitionDivisionId, competitionRequest };
                // This method returns CompetitionDivisionSummary rather than CompetitionDetail, so
                // this cast differs from its neighbours.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>)requestBuilder.BuildRestResultFuncForMethod("UpdateCompetitionDivisionAsync", ______typeParameters6)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CloseCompetitionAsync(int competitionId)
            {
                // Closing takes just the competition id and returns the competition's
                // CompetitionDetail.
                var arguments = new object[] { competitionId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("CloseCompetitionAsync", ______typeParameters7)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>> CancelCompetitionAsync(int competitionId)
            {
                // Cancelling has the same shape as closing. The method name string alone selects
                // the other interface method.
                var arguments = new object[] { competitionId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>)requestBuilder.BuildRestResultFuncForMethod("CancelCompetitionAsync", ______typeParameters8)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>> SearchCompetitionsAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest searchQuery)
            {
                // The geo search request object is the single argument.
                var arguments = new object[] { searchQuery };
                // The cast must repeat the exact nesting the interface declares. That is a
                // PagedSearchResultSet of DistanceSortSearchResult of CompetitionDetail, with
                // CompetitionDetail also as the second type argument.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>>)requestBuilder.BuildRestResultFuncForMethod("SearchCompetitionsAsync", ______typeParameters9)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>> SearchCompetitionsGuestAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.SearchCompetitionsByGeoLocationRequest searchQuery)
            {
                // This is the Guest counterpart of SearchCompetitionsAsync. It has the same
                // argument and return shape with a different method name and type array.
                var arguments = new object[] { searchQuery };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.PagedSearchResultSet<global::CyleRa.Services.Graph.Abstractions.V2.Models.Search.DistanceSortSearchResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>, global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>>)requestBuilder.BuildRestResultFuncForMethod("SearchCompetitionsGuestAsync", ______typeParameters10)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>> GetCreatedOrJoinedCompetitions(int page, int recordsPerPage, string startDateUtc, string endDateUtc, int[] competitionStatuses)
            {
                // Dates travel as strings, so their format is whatever the caller supplies.
                // competitionStatuses occupies one slot holding the whole int array, so the array
                // has five elements whatever the number of statuses.
                var arguments = new object[] { page, recordsPerPage, startDateUtc, endDateUtc, competitionStatuses };
                // The result is a plain PagingResult of CompetitionDetail, driven by the page and
                // recordsPerPage values passed first.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail>>>)requestBuilder.BuildRestResultFuncForMethod("GetCreatedOrJoinedCompetitions", ______typeParameters11)(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
