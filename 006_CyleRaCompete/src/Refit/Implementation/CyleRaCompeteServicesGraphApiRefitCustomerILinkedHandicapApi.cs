/*
 * Turns the linked-handicap calls of ILinkedHandicapApi into HTTP requests. Each method passes its
 * own name and a fixed list of parameter types to requestBuilder.BuildRestResultFuncForMethod. It
 * then calls the returned delegate with Client and its arguments in declaration order, casts the
 * result to the expected Task type and awaits it. Four operations (golfer search, provider list,
 * handicap history and score posting) exist twice: once as public class members and once as
 * explicit interface members, and both copies send the same name and types. The parameter-type
 * lists are static readonly fields or Array.Empty, so a lookup never builds a new array.
 */
namespace Refit.Implementation
{
    using System;
    using System.Threading.Tasks;
    using Golf.Abstractions;
    using Golf.Abstractions.Paging;
    using CyleRa.Compete.Services.GraphApi.Refit.Customer;
    using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
    using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
    using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;

    static partial class Generated
    {
        partial class CyleRaCompeteServicesGraphApiRefitCustomerILinkedHandicapApi: ILinkedHandicapApi
        {
            
            /// <summary>
            /// Runs when the object is used through its class type. A call through an
            /// ILinkedHandicapApi reference goes to the explicit copy further down instead, which
            /// passes ______typeParameters12 with the same seven types, so both copies look up the
            /// same method.
            /// </summary>
            public async Task<ResponseWrapper<PagingResult<GolferBase>>> GolferSearchAsync (string provider, string golferID, string lastName, string state, string country, int page, int recordsPerPage)
            {
                // The builder's delegate returns object, hence the cast; it throws
                // InvalidCastException if the delegate does not produce a Task of this type. The
                // argument array must follow the order of ______typeParameters4: five strings
                // (provider, golferID, lastName, state, country), then page and recordsPerPage
                // boxed as ints.
                return await ((Task<ResponseWrapper<PagingResult<GolferBase>>>)requestBuilder.BuildRestResultFuncForMethod("GolferSearchAsync", ______typeParameters4)(Client, new object[] { provider, golferID, lastName, state, country, page, recordsPerPage })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<System.Collections.Generic.List<GPAProvider>>> GetProviderListAsync ()
            {
                // With no parameters, both the type list and the argument list are Array.Empty,
                // which returns one shared zero-length array instead of allocating.
                return await ((Task<ResponseWrapper<System.Collections.Generic.List<GPAProvider>>>)requestBuilder.BuildRestResultFuncForMethod("GetProviderListAsync", global::System.Array.Empty<Type>())(Client, global::System.Array.Empty<object>())).ConfigureAwait(false);
            }
            
            /// <summary>
            /// This name has no Async suffix, and the string handed to the builder must match it as
            /// written, "GetHandicapHistory", or the lookup targets a different name.
            /// </summary>
            public async Task<ResponseWrapper<HandicapHistory>> GetHandicapHistory (string provider, string golferID, HandicapHistoryRequest request)
            {
                return await ((Task<ResponseWrapper<HandicapHistory>>)requestBuilder.BuildRestResultFuncForMethod("GetHandicapHistory", ______typeParameters5)(Client, new object[] { provider, golferID, request })).ConfigureAwait(false);
            }
            
            public async Task<ResponseWrapper<EmptyResponse>> PostScoresAsync (string provider, string golferID, GolferPostScoresRequest request)
            {
                // ConfigureAwait(false) lets the continuation run without going back to the
                // caller's synchronization context; nothing follows the await except returning the
                // value.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("PostScoresAsync", ______typeParameters6)(Client, new object[] { provider, golferID, request })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.RequestHandicapAccessAsync (GolferAccessRequest request, string provider, string golferID)
            {
                // Explicit interface member, reachable only through an ILinkedHandicapApi
                // reference. The request body comes first here, so ______typeParameters7 starts
                // with GolferAccessRequest and the argument array starts with request. Reordering
                // either one would look up another signature or put values in the wrong slots.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("RequestHandicapAccessAsync", ______typeParameters7)(Client, new object[] { request, provider, golferID })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.RevokeHandicapAccessAsync (string provider, string golferID)
            {
                // RevokeHandicapAccessAsync, GetHandicapAccessStatusAsync and GetGolferDetailAsync
                // all take (provider, golferID) and use type arrays with identical contents, so
                // only the method name string tells these lookups apart.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("RevokeHandicapAccessAsync", ______typeParameters8)(Client, new object[] { provider, golferID })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<AccessGolfer>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.GetHandicapAccessStatusAsync (string provider, string golferID)
            {
                return await ((Task<ResponseWrapper<AccessGolfer>>)requestBuilder.BuildRestResultFuncForMethod("GetHandicapAccessStatusAsync", ______typeParameters9)(Client, new object[] { provider, golferID })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<AccessGolfer>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.GetCustomerHandicapAccessStatusAsync (string provider)
            {
                // Only provider is sent, so ______typeParameters10 holds a single string type and
                // the argument array has one element.
                return await ((Task<ResponseWrapper<AccessGolfer>>)requestBuilder.BuildRestResultFuncForMethod("GetCustomerHandicapAccessStatusAsync", ______typeParameters10)(Client, new object[] { provider })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<GolferDetail>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.GetGolferDetailAsync (string provider, string golferID)
            {
                return await ((Task<ResponseWrapper<GolferDetail>>)requestBuilder.BuildRestResultFuncForMethod("GetGolferDetailAsync", ______typeParameters11)(Client, new object[] { provider, golferID })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<PagingResult<GolferBase>>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.GolferSearchAsync (string provider, string golferID, string lastName, string state, string country, int page, int recordsPerPage)
            {
                // Sends the same request as the public GolferSearchAsync. The caller's reference
                // type decides which copy runs, not what goes over the wire.
                return await ((Task<ResponseWrapper<PagingResult<GolferBase>>>)requestBuilder.BuildRestResultFuncForMethod("GolferSearchAsync", ______typeParameters12)(Client, new object[] { provider, golferID, lastName, state, country, page, recordsPerPage })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<System.Collections.Generic.List<GPAProvider>>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.GetProviderListAsync ()
            {
                // Mirrors the public GetProviderListAsync, with the same empty type and argument
                // lists.
                return await ((Task<ResponseWrapper<System.Collections.Generic.List<GPAProvider>>>)requestBuilder.BuildRestResultFuncForMethod("GetProviderListAsync", global::System.Array.Empty<Type>())(Client, global::System.Array.Empty<object>())).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<HandicapHistory>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.GetHandicapHistory (string provider, string golferID, HandicapHistoryRequest request)
            {
                // Same name, types and arguments as the public GetHandicapHistory; only the access
                // path differs.
                return await ((Task<ResponseWrapper<HandicapHistory>>)requestBuilder.BuildRestResultFuncForMethod("GetHandicapHistory", ______typeParameters13)(Client, new object[] { provider, golferID, request })).ConfigureAwait(false);
            }
            
            async Task<ResponseWrapper<EmptyResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.Customer.ILinkedHandicapApi.PostScoresAsync (string provider, string golferID, GolferPostScoresRequest request)
            {
                // Same lookup as the public PostScoresAsync: ______typeParameters14 and
                // ______typeParameters6 list identical types.
                return await ((Task<ResponseWrapper<EmptyResponse>>)requestBuilder.BuildRestResultFuncForMethod("PostScoresAsync", ______typeParameters14)(Client, new object[] { provider, golferID, request })).ConfigureAwait(false);
            }

            private static readonly Type[] ______typeParameters = new Type[] { typeof(GolferAccessRequest), typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(string) };
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(string), typeof(string) };
            /// <summary>
            /// Each array lists one method's parameter types in declaration order and travels with
            /// that method's name. Its length must equal the size of the matching argument array,
            /// for example seven entries (five strings, two ints) for the golfer search.
            /// </summary>
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int) };
            private static readonly Type[] ______typeParameters5 = new Type[] { typeof(string), typeof(string), typeof(HandicapHistoryRequest) };
            private static readonly Type[] ______typeParameters6 = new Type[] { typeof(string), typeof(string), typeof(GolferPostScoresRequest) };
            /// <summary>
            /// Follows RequestHandicapAccessAsync's order, with the request type first rather than
            /// last as in ______typeParameters5 and ______typeParameters6.
            /// </summary>
            private static readonly Type[] ______typeParameters7 = new Type[] { typeof(GolferAccessRequest), typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters8 = new Type[] { typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters9 = new Type[] { typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters10 = new Type[] { typeof(string) };
            private static readonly Type[] ______typeParameters11 = new Type[] { typeof(string), typeof(string) };
            private static readonly Type[] ______typeParameters12 = new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int) };
            private static readonly Type[] ______typeParameters13 = new Type[] { typeof(string), typeof(string), typeof(HandicapHistoryRequest) };
            private static readonly Type[] ______typeParameters14 = new Type[] { typeof(string), typeof(string), typeof(GolferPostScoresRequest) };
        }
    }
}
