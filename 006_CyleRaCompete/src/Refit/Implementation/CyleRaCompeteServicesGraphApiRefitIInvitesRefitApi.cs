/*
 * Maps the invite operations of IInvitesRefitApi onto HTTP requests. The constructor keeps an
 * HttpClient and an IRequestBuilder. Each method looks up a delegate by its own name plus an
 * inline array of parameter types, calls it with Client and its arguments, casts the result to its
 * Task type and awaits it. Every operation appears twice, as a public class member and as an
 * explicit interface member, and both copies send the same name, types and arguments. The type
 * arrays are created inside each call rather than held in fields.
 */
namespace Refit.Implementation
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Golf.Abstractions;
    using Golf.Abstractions.Paging;
    using CyleRa.Compete.Services.GraphApi.Refit;
    using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

    static partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]        
        class CyleRaCompeteServicesGraphApiRefitIInvitesRefitApi: IInvitesRefitApi
        {
            
            /// <summary>
            /// The HttpClient handed to every request delegate; it is read-only and set only by the
            /// constructor.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;
            /// <inheritdoc />
            public CyleRaCompeteServicesGraphApiRefitIInvitesRefitApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both values are stored as given without a null check, so a null requestBuilder
                // only shows up as a NullReferenceException on the first method call.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            public async Task<ResponseWrapper<PagingResult<InviteBase>>> GetReceivedInvitesAsync (int page, int recordsPerPage, bool includeExpired, int[]inviteStatuses, int[]inviteTypes)
            {
                // The paging ints and the includeExpired bool are boxed, and the two int[] filters
                // go in as array references. The two typeof(int[]) entries must stay in the fourth
                // and fifth positions to line up with inviteStatuses and inviteTypes.
                return await ((Task<ResponseWrapper<PagingResult<InviteBase>>>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedInvitesAsync", new Type[] { typeof(int), typeof(int), typeof(bool), typeof(int[]), typeof(int[]) })(Client, new object[] { page, recordsPerPage, includeExpired, inviteStatuses, inviteTypes })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<InviteBase>> GetReceivedInviteAsync (InviteType inviteType, int referenceId)
            {
                // The type list names InviteType as declared, not its underlying integer type, and
                // the enum value is boxed into the argument array.
                return await ((Task<ResponseWrapper<InviteBase>>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedInviteAsync", new Type[] { typeof(InviteType), typeof(int) })(Client, new object[] { inviteType, referenceId })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<PagingResult<InviteBase>>> GetItemInvitesAsync (InviteType inviteType, int referenceId, int page, int recordsPerPage, int[] inviteStatuses)
            {
                // The same (InviteType, referenceId) pair is followed by the paging ints and a
                // status filter: five types and five arguments in matching order.
                return await ((Task<ResponseWrapper<PagingResult<InviteBase>>>)requestBuilder.BuildRestResultFuncForMethod("GetItemInvitesAsync", new Type[] { typeof(InviteType), typeof(int), typeof(int), typeof(int), typeof(int[]) })(Client, new object[] { inviteType, referenceId, page, recordsPerPage, inviteStatuses })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<EmptyResponse>> IgnoreInviteAsync (InviteType inviteType, int referenceId)
            {
                // IgnoreInviteAsync and DeclineInviteAsync have the same (InviteType, int)
                // signature, so only the method name string separates the two requests.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("IgnoreInviteAsync", new Type[] { typeof(InviteType), typeof(int) })(Client, new object[] { inviteType, referenceId })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<EmptyResponse>> DeclineInviteAsync (InviteType inviteType, int referenceId)
            {
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("DeclineInviteAsync", new Type[] { typeof(InviteType), typeof(int) })(Client, new object[] { inviteType, referenceId })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<EmptyResponse>> RevokeInviteAsync (InviteType inviteType, string customerId, int referenceId)
            {
                // The type list is identical to RevokeInviteByEmailAsync's (InviteType, string,
                // int). The name alone decides whether the string slot is read as customerId or as
                // an email address.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("RevokeInviteAsync", new Type[] { typeof(InviteType), typeof(string), typeof(int) })(Client, new object[] { inviteType, customerId, referenceId })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<EmptyResponse>> RevokeInviteByEmailAsync (InviteType inviteType, string emailAddress, int referenceId)
            {
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("RevokeInviteByEmailAsync", new Type[] { typeof(InviteType), typeof(string), typeof(int) })(Client, new object[] { inviteType, emailAddress, referenceId })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<PagingResult<InviteBase>>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.GetReceivedInvitesAsync (int page, int recordsPerPage, bool includeExpired, int[]inviteStatuses, int[]inviteTypes)
            {
                // Explicit interface copy, reached through an IInvitesRefitApi reference; it
                // rebuilds the same type array and sends the same arguments as the public member.
                return await ((Task<ResponseWrapper<PagingResult<InviteBase>>>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedInvitesAsync", new Type[] { typeof(int), typeof(int), typeof(bool), typeof(int[]), typeof(int[]) })(Client, new object[] { page, recordsPerPage, includeExpired, inviteStatuses, inviteTypes })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<InviteBase>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.GetReceivedInviteAsync (InviteType inviteType, int referenceId)
            {
                // Same lookup as the public GetReceivedInviteAsync, with the enum type first and
                // the int reference id second.
                return await ((Task<ResponseWrapper<InviteBase>>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedInviteAsync", new Type[] { typeof(InviteType), typeof(int) })(Client, new object[] { inviteType, referenceId })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<PagingResult<InviteBase>>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.GetItemInvitesAsync (InviteType inviteType, int referenceId, int page, int recordsPerPage, int[] inviteStatuses)
            {
                // Matches the public GetItemInvitesAsync type for type; keep the two in step when
                // the signature changes.
                return await ((Task<ResponseWrapper<PagingResult<InviteBase>>>)requestBuilder.BuildRestResultFuncForMethod("GetItemInvitesAsync", new Type[] { typeof(InviteType), typeof(int), typeof(int), typeof(int), typeof(int[]) })(Client, new object[] { inviteType, referenceId, page, recordsPerPage, inviteStatuses })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.IgnoreInviteAsync (InviteType inviteType, int referenceId)
            {
                // Same request as the public IgnoreInviteAsync.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("IgnoreInviteAsync", new Type[] { typeof(InviteType), typeof(int) })(Client, new object[] { inviteType, referenceId })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.DeclineInviteAsync (InviteType inviteType, int referenceId)
            {
                // Same request as the public DeclineInviteAsync; only the name differs from the
                // ignore call.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("DeclineInviteAsync", new Type[] { typeof(InviteType), typeof(int) })(Client, new object[] { inviteType, referenceId })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.RevokeInviteAsync (InviteType inviteType, string customerId, int referenceId)
            {
                // The customerId string sits between the enum and the int, matching the type list
                // order.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("RevokeInviteAsync", new Type[] { typeof(InviteType), typeof(string), typeof(int) })(Client, new object[] { inviteType, customerId, referenceId })).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.IInvitesRefitApi.RevokeInviteByEmailAsync (InviteType inviteType, string emailAddress, int referenceId)
            {
                // Last explicit copy. As with the public version, the name picks this method over
                // RevokeInviteAsync, and the string slot carries emailAddress.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("RevokeInviteByEmailAsync", new Type[] { typeof(InviteType), typeof(string), typeof(int) })(Client, new object[] { inviteType, emailAddress, referenceId })).ConfigureAwait(false);
            }
        }
    }
}
