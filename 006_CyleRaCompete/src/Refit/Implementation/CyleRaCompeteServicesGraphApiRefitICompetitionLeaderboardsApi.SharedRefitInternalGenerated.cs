/*
 * Implements ICompetitionLeaderboardsApi as a Refit HTTP client. The constructor stores the
 * HttpClient and the IRequestBuilder. Each call packs its parameters into an object array, gets
 * from requestBuilder a function bound to the interface method by name and Type array, runs it on
 * Client and awaits the result cast to the declared Task type. Every operation appears twice, as a
 * public method and as an explicit interface implementation. Callers holding the interface reach
 * the explicit copy, callers holding the class reach the public one, and both build the same
 * request. A signature or return type change must be made in both copies and in their type arrays.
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
        partial class CyleRaCompeteServicesGraphApiRefitICompetitionLeaderboardsApi
            : global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionLeaderboardsApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// The builder turns a method name and a type array into the function that builds and
            /// sends the HTTP request. It is assigned once in the constructor and shared by all
            /// calls.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Arrays ______typeParameters through 2 serve the public methods, and arrays 3 through
            /// 6 serve the explicit implementations. Each pair has identical contents because both
            /// copies describe the same interface method.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionFavoriteGolferRequest) };
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(int), typeof(string) };
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionFavoriteGolferRequest) };
            static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(int), typeof(string) };
            static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(int), typeof(int), typeof(int) };

            /// <inheritdoc />
            public CyleRaCompeteServicesGraphApiRefitICompetitionLeaderboardsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Both values are stored without a null check, so a null requestBuilder surfaces
                // only as a NullReferenceException on the first call.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>> GetCompetitionLeaderboardAsync(int competitionId, int divisionId, int roundId, int page, int recordsPerPage)
            {
                // All five values are ints, in the order competitionId, divisionId, roundId, page,
                // recordsPerPage. Swapping any two still matches the all-int type array, so the
                // lookup cannot catch an order mistake.
                var arguments = new object[] { competitionId, divisionId, roundId, page, recordsPerPage };
                // The result is cast to a Task of ResponseWrapper over a PagingResult of
                // IndividualLeaderBoardEntryBase. This cast must match the interface's return type
                // exactly, in this copy and in the explicit copy.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionLeaderboardAsync", ______typeParameters)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> AddFavoriteGolferAsync(int competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionFavoriteGolferRequest request)
            {
                // The request object goes into the array as a reference beside the boxed
                // competitionId.
                var arguments = new object[] { competitionId, request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("AddFavoriteGolferAsync", ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> RemoveFavoriteGolferAsync(int competitionId, string playerCustomerId)
            {
                // playerCustomerId is a string identifying the golfer to remove, and it sits
                // second to match (int, string) in ______typeParameters1.
                var arguments = new object[] { competitionId, playerCustomerId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("RemoveFavoriteGolferAsync", ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>> GetCompetitionFavoriteGolfersAsync(int competitionId, int page, int recordsPerPage)
            {
                // The three ints are competitionId, page, recordsPerPage, and their order must
                // match the interface.
                var arguments = new object[] { competitionId, page, recordsPerPage };
                // The result type comes from the V1 models namespace (CustomerProfileSummary),
                // while the other methods use V2 types. The cast must name that exact type.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionFavoriteGolfersAsync", ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionLeaderboardsApi.GetCompetitionLeaderboardAsync(int competitionId, int divisionId, int roundId, int page, int recordsPerPage)
            {
                // This explicit copy runs when the caller holds ICompetitionLeaderboardsApi. It
                // does the same work as the public GetCompetitionLeaderboardAsync but passes
                // ______typeParameters3.
                var arguments = new object[] { competitionId, divisionId, roundId, page, recordsPerPage };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionLeaderboardAsync", ______typeParameters3)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionLeaderboardsApi.AddFavoriteGolferAsync(int competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.CreateCompetitionFavoriteGolferRequest request)
            {
                // This explicit copy of AddFavoriteGolferAsync passes ______typeParameters4, whose
                // contents equal ______typeParameters0.
                var arguments = new object[] { competitionId, request };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("AddFavoriteGolferAsync", ______typeParameters4)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionLeaderboardsApi.RemoveFavoriteGolferAsync(int competitionId, string playerCustomerId)
            {
                // This explicit copy of RemoveFavoriteGolferAsync uses ______typeParameters5,
                // which is (int, string) like ______typeParameters1.
                var arguments = new object[] { competitionId, playerCustomerId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("RemoveFavoriteGolferAsync", ______typeParameters5)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionLeaderboardsApi.GetCompetitionFavoriteGolfersAsync(int competitionId, int page, int recordsPerPage)
            {
                // This explicit copy of GetCompetitionFavoriteGolfersAsync uses
                // ______typeParameters6 and must keep the same argument order as the public
                // method.
                var arguments = new object[] { competitionId, page, recordsPerPage };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerProfileSummary>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionFavoriteGolfersAsync", ______typeParameters6)(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
