/*
 * Implements ICompetitionInvitesApi as a Refit HTTP client. Each method packs its parameters into
 * an object array in the interface's parameter order. It then asks requestBuilder for a function
 * bound to the interface method, which is looked up by a name string and a static Type array of
 * parameter types. That function runs with Client, and its untyped result is cast to the method's
 * declared Task type and awaited. Refit derives the route, verb and serialization from the
 * interface, so this class keeps no per-call state. Client and requestBuilder are shared by every
 * call, so concurrent calls reuse one HttpClient.
 */
namespace Refit.Implementation
{
#pragma warning disable

    static partial class Generated
    {
        /// <inheritdoc />
        partial class CyleRaCompeteServicesGraphApiRefitICompetitionInvitesApi
            : global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi
        {
            /// <summary>
            /// Each static array lists one interface method's parameter types in declared order.
            /// BuildRestResultFuncForMethod pairs the array with the method name to pick the right
            /// interface method, so an array has to change whenever its method's signature changes.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite.SendCompetitionInviteRequest) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int), typeof(int), typeof(int), typeof(global::System.Nullable<global::CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus>) };
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(int), typeof(int), typeof(bool), typeof(global::System.Nullable<global::CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus>) };
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(int), typeof(string) };
            static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(int), typeof(string) };
            static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite.SendCompetitionInviteRequest) };
            /// <summary>
            /// GetCompetitionInvitesAsync passes this array. Its four types must line up one for
            /// one with the four values in that method's arguments array, including the nullable
            /// InviteStatus in last place.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(int), typeof(int), typeof(int), typeof(global::System.Nullable<global::CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus>) };
            /// <summary>
            /// GetCompetitionInvitesReceivedAsync passes this array, which reads int page, int
            /// recordsPerPage, bool includeExpired, then InviteStatus?. A bool here tells it apart
            /// from array 9 even though both have four entries.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int), typeof(int), typeof(bool), typeof(global::System.Nullable<global::CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus>) };
            /// <summary>
            /// Arrays 11 to 14 all hold a single int. The four one-argument methods below are
            /// therefore distinguished only by their method name strings.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(int) };
            static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(int) };
            /// <summary>
            /// Arrays 15 and 16 both read (int, string), so only the name string separates
            /// RevokeCompetitionInviteAsync from RevokeCompetitionInviteByEmailAsync. Swapping the
            /// two names would send a customer id where an email address is expected, and no type
            /// check would catch it.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(int), typeof(string) };
            static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(int), typeof(string) };

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingWithAggregatesResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite, int>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.GetCompetitionInvitesAsync(int competitionId, int page, int recordsPerPage, global::System.Nullable<global::CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus> statusFilter)
            {
                // The values are boxed in interface order. A statusFilter with no value boxes to a
                // plain null, so the array still has four slots in that case.
                var arguments = new object[] { competitionId, page, recordsPerPage, statusFilter };
                // BuildRestResultFuncForMethod returns an untyped function of (HttpClient,
                // object[]); calling it starts the request. The result is cast to the exact Task
                // type the interface declares, so a change to that return type must be repeated
                // here or the cast fails at run time. ConfigureAwait(false) resumes without the
                // captured synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingWithAggregatesResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite, int>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInvitesAsync", ______typeParameters9)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.GetCompetitionInvitesReceivedAsync(int page, int recordsPerPage, bool includeExpired, global::System.Nullable<global::CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus> statusFilter)
            {
                // includeExpired boxes as a bool and must stay third so the values match the order
                // of ______typeParameters10.
                var arguments = new object[] { page, recordsPerPage, includeExpired, statusFilter };
                // The awaited type is a PagingResult, not the PagingWithAggregatesResult that
                // GetCompetitionInvitesAsync returns. Each cast must match its own interface
                // method.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInvitesReceivedAsync", ______typeParameters10)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.GetCompetitionInvitesSentAsync(int competitionId)
            {
                // A single competitionId is the whole argument list. The next three methods share
                // this one-int shape.
                var arguments = new object[] { competitionId };
                // The result is a ResponseWrapper around an IList rather than a paging type, so
                // this call takes no page or recordsPerPage.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInvitesSentAsync", ______typeParameters11)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.GetCompetitionInviteReceivedAsync(int competitionId)
            {
                var arguments = new object[] { competitionId };
                // This call returns one CompetitionInvite for the given competitionId rather than
                // a list.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInviteReceivedAsync", ______typeParameters12)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.IgnoreCompetitionInviteAsync(int competitionId)
            {
                // Ignore and decline both take only competitionId and both await EmptyResponse.
                // The name string passed to BuildRestResultFuncForMethod is the only thing that
                // chooses between them.
                var arguments = new object[] { competitionId };
                // EmptyResponse is the awaited type here, not a ResponseWrapper, so this cast must
                // name it exactly.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("IgnoreCompetitionInviteAsync", ______typeParameters13)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.DeclineCompetitionInviteAsync(int competitionId)
            {
                var arguments = new object[] { competitionId };
                // This follows the same path as IgnoreCompetitionInviteAsync, with only the method
                // name string and the type array changed.
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("DeclineCompetitionInviteAsync", ______typeParameters14)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.RevokeCompetitionInviteAsync(int competitionId, string customerId)
            {
                // customerId is a reference type and is boxed as is, so a null customerId sits in
                // the array as null.
                var arguments = new object[] { competitionId, customerId };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("RevokeCompetitionInviteAsync", ______typeParameters15)(Client, arguments)).ConfigureAwait(false);
            }


            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.RevokeCompetitionInviteByEmailAsync(int competitionId, string emailAddress)
            {
                // emailAddress takes the same second slot that customerId takes in the method
                // above.
                var arguments = new object[] { competitionId, emailAddress };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("RevokeCompetitionInviteByEmailAsync", ______typeParameters16)(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
