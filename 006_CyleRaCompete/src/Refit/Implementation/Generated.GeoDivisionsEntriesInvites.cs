/*
 * Implements four HTTP client interfaces (geo place lookup, competition divisions, competition
 * entries and competition invites) by turning each interface call into a Refit request. Every
 * method packs its arguments into an object array in parameter order. It then asks the shared
 * IRequestBuilder for the request function that matches the method name and a static array of
 * parameter types, runs that function with the stored HttpClient, casts the returned object to the
 * method's Task type and awaits it. A class holds no state beyond the client and builder passed to
 * its constructor, so one instance can serve repeated and concurrent calls. Most methods appear
 * twice, once as a public member and once as an explicit interface implementation, and both copies
 * take the same path with their own type array.
 */
namespace Refit.Implementation
{
    static partial class Generated
    {
        /// <summary>
        /// Client for ICyleRaGeoApi, with two lookups that differ only by the optional position
        /// pair. The public methods serve callers holding the concrete class, and the explicitly
        /// implemented ones serve callers holding the interface.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [SharedRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaCompeteCyleRaGeoApiICyleRaGeoApi : CyleRa.Compete.CyleRaGeoApi.ICyleRaGeoApi
        {
            /// <summary>
            /// Parameter types that IRequestBuilder uses to pick the GeoLookUp overload on the
            /// interface, in declaration order (string query, int take). The array is static, so it
            /// is built once per class rather than once per call.
            /// </summary>
            private static readonly System.Type[] ______typeParameters = new System.Type[] { typeof(string), typeof(int) };
            /// <summary>
            /// Types for GeoLookUpLatLong. The two trailing doubles must stay in the same order as
            /// latitude and longitude in the argument array, or the builder would match values to
            /// the wrong parameters.
            /// </summary>
            private static readonly System.Type[] ______typeParameters0 = new System.Type[] { typeof(string), typeof(int), typeof(double), typeof(double) };
            /// <summary>
            /// Same contents as the array above, but kept separate for the explicit GeoLookUp
            /// implementation, so each method body reads only its own field.
            /// </summary>
            private static readonly System.Type[] ______typeParameters1 = new System.Type[] { typeof(string), typeof(int) };
            private static readonly System.Type[] ______typeParameters2 = new System.Type[] { typeof(string), typeof(int), typeof(double), typeof(double) };
            /// <summary>
            /// Supplies the per-method request functions. The constructor does not check it for
            /// null, so a null builder only fails with a NullReferenceException on the first call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// HttpClient handed to every request function. This class only stores it, and base
            /// address, headers and lifetime stay with whoever created it.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Both dependencies are stored as given, and no request is built until a method is
            /// called.
            /// </summary>
            public CyleRaCompeteCyleRaGeoApiICyleRaGeoApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Fetches GeoSearchResponse for a text query capped by take. For example,
            /// GeoLookUp("park", 10) builds the array {"park", 10}, which lines up with {string,
            /// int} in ______typeParameters.
            /// </summary>
            public async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse> GeoLookUp(string query, int take)
            {
                object[] ______arguments = new object[] { query, take };
                // The builder returns a function typed as returning object, so the cast to the
                // concrete Task type is required. A mismatch would throw InvalidCastException
                // before any await. ConfigureAwait(false) lets the continuation run without
                // returning to the caller's synchronization context, and exceptions from building
                // or sending the request surface to the caller through this await.
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse>)requestBuilder.BuildRestResultFuncForMethod("GeoLookUp", ______typeParameters)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same lookup as GeoLookUp, with a position added. The doubles are boxed into the
            /// object array, for instance (query, 5, 51.5, -0.12) becomes four boxed entries
            /// matched one by one against string, int, double, double.
            /// </summary>
            public async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse> GeoLookUpLatLong(string query, int take, double latitude, double longitude)
            {
                object[] ______arguments = new object[] { query, take, latitude, longitude };
                // Resolves the interface method named GeoLookUpLatLong with the four-type array,
                // so renaming the interface method without changing this string would break the
                // lookup.
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse>)requestBuilder.BuildRestResultFuncForMethod("GeoLookUpLatLong", ______typeParameters0)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Explicit ICyleRaGeoApi implementation, reached when the instance is used through the
            /// interface. It resolves the same method name and an identical type list as the public
            /// GeoLookUp, so both describe the same request.
            /// </summary>
            async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse> global::CyleRa.Compete.CyleRaGeoApi.ICyleRaGeoApi.GeoLookUp(string query, int take)
            {
                object[] ______arguments = new object[] { query, take };
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse>)requestBuilder.BuildRestResultFuncForMethod("GeoLookUp", ______typeParameters1)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side counterpart of GeoLookUpLatLong, using ______typeParameters2, whose
            /// contents equal ______typeParameters0.
            /// </summary>
            async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse> global::CyleRa.Compete.CyleRaGeoApi.ICyleRaGeoApi.GeoLookUpLatLong(string query, int take, double latitude, double longitude)
            {
                object[] ______arguments = new object[] { query, take, latitude, longitude };
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces.GeoSearchResponse>)requestBuilder.BuildRestResultFuncForMethod("GeoLookUpLatLong", ______typeParameters2)(Client, ______arguments)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Client for ICompetitionDivisionsApi. Every call is keyed by an integer competition id,
        /// and one call also takes a division id, with results wrapped in ResponseWrapper.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [SharedRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaCompeteServicesGraphApiRefitICompetitionDivisionsApi : CyleRa.Compete.Services.GraphApi.Refit.ICompetitionDivisionsApi
        {
            /// <summary>
            /// Single-int signature shared by the methods that take only competitionId. Each method
            /// still has its own array field.
            /// </summary>
            private static readonly System.Type[] ______typeParameters = new System.Type[] { typeof(int) };
            /// <summary>
            /// Two ints for GetDivisionAsync. competitionId comes first and divisionId second,
            /// matching the argument array built in that method.
            /// </summary>
            private static readonly System.Type[] ______typeParameters0 = new System.Type[] { typeof(int), typeof(int) };
            private static readonly System.Type[] ______typeParameters1 = new System.Type[] { typeof(int) };
            private static readonly System.Type[] ______typeParameters2 = new System.Type[] { typeof(int) };
            private static readonly System.Type[] ______typeParameters3 = new System.Type[] { typeof(int), typeof(int) };
            private static readonly System.Type[] ______typeParameters4 = new System.Type[] { typeof(int) };
            /// <summary>
            /// Builder used to create each request. Like the client below, it is fixed at
            /// construction and read by every method.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Shared HttpClient. Concurrent calls on this instance all go through it.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Dependencies are stored as given, without validation.
            /// </summary>
            public CyleRaCompeteServicesGraphApiRefitICompetitionDivisionsApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Returns the list of division summaries for one competition inside a ResponseWrapper.
            /// The int argument is boxed into the array, so a call such as GetDivisionsAsync(42)
            /// passes {42} against {int}.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>> GetDivisionsAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>>)requestBuilder.BuildRestResultFuncForMethod("GetDivisionsAsync", ______typeParameters)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Fetches one division. With GetDivisionAsync(42, 3), the array {42, 3} is matched
            /// against {int, int}, so swapping the two ids here would silently query a different
            /// division.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>> GetDivisionAsync(int competitionId, int divisionId)
            {
                object[] ______arguments = new object[] { competitionId, divisionId };
                // The same builder, client and cast pattern as the other methods. The method name
                // string is what ties this body to the right interface declaration.
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>)requestBuilder.BuildRestResultFuncForMethod("GetDivisionAsync", ______typeParameters0)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns score summaries for every division of a competition, as a list inside
            /// ResponseWrapper.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionScoreSummary>>> GetDivisionScoreSummariesAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionScoreSummary>>>)requestBuilder.BuildRestResultFuncForMethod("GetDivisionScoreSummariesAsync", ______typeParameters1)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Explicit ICompetitionDivisionsApi version of GetDivisionsAsync, which is the path
            /// taken when callers hold the interface type.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionDivisionsApi.GetDivisionsAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>>)requestBuilder.BuildRestResultFuncForMethod("GetDivisionsAsync", ______typeParameters2)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side GetDivisionAsync. It uses ______typeParameters3, which repeats {int,
            /// int}, so both copies resolve the same method.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionDivisionsApi.GetDivisionAsync(int competitionId, int divisionId)
            {
                object[] ______arguments = new object[] { competitionId, divisionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionSummary>>)requestBuilder.BuildRestResultFuncForMethod("GetDivisionAsync", ______typeParameters3)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side GetDivisionScoreSummariesAsync. It keeps the single-int signature
            /// through ______typeParameters4.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionScoreSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionDivisionsApi.GetDivisionScoreSummariesAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionScoreSummary>>>)requestBuilder.BuildRestResultFuncForMethod("GetDivisionScoreSummariesAsync", ______typeParameters4)(Client, ______arguments)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Client for ICompetitionEntriesApi, which covers entering a division, listing the
        /// caller's own entries, paging every entry and changing an entry's status. Each pair of
        /// public and explicit methods shares a method name and an identical type list.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [SharedRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaCompeteServicesGraphApiRefitICompetitionEntriesApi : CyleRa.Compete.Services.GraphApi.Refit.ICompetitionEntriesApi
        {
            /// <summary>
            /// The third type is the request object type. The builder needs it to find the
            /// CreateCompetitionEntryAsync overload whose last parameter is
            /// EnterCompetitionRequest.
            /// </summary>
            private static readonly System.Type[] ______typeParameters = new System.Type[] { typeof(int), typeof(int), typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.EnterCompetitionRequest) };
            private static readonly System.Type[] ______typeParameters0 = new System.Type[] { typeof(int) };
            /// <summary>
            /// Six entries for the paged listing. The two Nullable&lt;bool&gt; types let the
            /// filters be left unset.
            /// </summary>
            private static readonly System.Type[] ______typeParameters1 = new System.Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(System.Nullable<bool>), typeof(System.Nullable<bool>) };
            private static readonly System.Type[] ______typeParameters2 = new System.Type[] { typeof(int), typeof(int) };
            /// <summary>
            /// Types for DisqualifyCompetitionEntryAsync, where the customer is identified by a
            /// string rather than an int.
            /// </summary>
            private static readonly System.Type[] ______typeParameters3 = new System.Type[] { typeof(int), typeof(int), typeof(string) };
            private static readonly System.Type[] ______typeParameters4 = new System.Type[] { typeof(int), typeof(int), typeof(CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.EnterCompetitionRequest) };
            private static readonly System.Type[] ______typeParameters5 = new System.Type[] { typeof(int) };
            private static readonly System.Type[] ______typeParameters6 = new System.Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(System.Nullable<bool>), typeof(System.Nullable<bool>) };
            private static readonly System.Type[] ______typeParameters7 = new System.Type[] { typeof(int), typeof(int) };
            private static readonly System.Type[] ______typeParameters8 = new System.Type[] { typeof(int), typeof(int), typeof(string) };
            /// <summary>
            /// Request builder consulted on every call. The class holds no other instance state
            /// besides the client.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder. Nothing is sent until a method runs.
            /// </summary>
            public CyleRaCompeteServicesGraphApiRefitICompetitionEntriesApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Creates an entry in one division of a competition. The request object is placed in
            /// the array by reference after the two ids, in the same position as the third type in
            /// ______typeParameters.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> CreateCompetitionEntryAsync(int competitionId, int divisionId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.EnterCompetitionRequest request)
            {
                object[] ______arguments = new object[] { competitionId, divisionId, request };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)requestBuilder.BuildRestResultFuncForMethod("CreateCompetitionEntryAsync", ______typeParameters)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Takes only the competition id and returns a list of entries, while the
            /// division-specific methods take a division id as well.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>> GetMyCompetitionEntriesAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>>)requestBuilder.BuildRestResultFuncForMethod("GetMyCompetitionEntriesAsync", ______typeParameters0)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns one page of entries. page and recordsPerPage are passed through as given,
            /// with no range checks here, so values such as 0 or negatives reach the builder
            /// unchanged.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>> GetAllCompetitionEntriesAsync(int competitionId, int divisionId, int page, int recordsPerPage, System.Nullable<bool> isWithdrawn, System.Nullable<bool> isDisqualified)
            {
                // A Nullable<bool> without a value boxes to null, so
                // GetAllCompetitionEntriesAsync(42, 3, 1, 20, null, true) yields {42, 3, 1, 20,
                // null, true}, with the fifth slot null rather than false.
                object[] ______arguments = new object[] { competitionId, divisionId, page, recordsPerPage, isWithdrawn, isDisqualified };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllCompetitionEntriesAsync", ______typeParameters1)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Withdraws an entry identified by the competition and division ids, and returns the
            /// resulting CompetitionDivisionEntry.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> WithdrawCompetitionEntryAsync(int competitionId, int divisionId)
            {
                object[] ______arguments = new object[] { competitionId, divisionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)requestBuilder.BuildRestResultFuncForMethod("WithdrawCompetitionEntryAsync", ______typeParameters2)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Disqualifies the entry belonging to customerId. The string goes into the array
            /// as-is, so null or empty values are not rejected here.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> DisqualifyCompetitionEntryAsync(int competitionId, int divisionId, string customerId)
            {
                object[] ______arguments = new object[] { competitionId, divisionId, customerId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)requestBuilder.BuildRestResultFuncForMethod("DisqualifyCompetitionEntryAsync", ______typeParameters3)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Explicit ICompetitionEntriesApi version of CreateCompetitionEntryAsync, using
            /// ______typeParameters4, which has the same three types.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionEntriesApi.CreateCompetitionEntryAsync(int competitionId, int divisionId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.EnterCompetitionRequest request)
            {
                object[] ______arguments = new object[] { competitionId, divisionId, request };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)requestBuilder.BuildRestResultFuncForMethod("CreateCompetitionEntryAsync", ______typeParameters4)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side GetMyCompetitionEntriesAsync, which keeps the single competitionId
            /// parameter.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionEntriesApi.GetMyCompetitionEntriesAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>>)requestBuilder.BuildRestResultFuncForMethod("GetMyCompetitionEntriesAsync", ______typeParameters5)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side paged listing. The argument order must match ______typeParameters6
            /// exactly, including the two nullable flags at the end.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionEntriesApi.GetAllCompetitionEntriesAsync(int competitionId, int divisionId, int page, int recordsPerPage, System.Nullable<bool> isWithdrawn, System.Nullable<bool> isDisqualified)
            {
                object[] ______arguments = new object[] { competitionId, divisionId, page, recordsPerPage, isWithdrawn, isDisqualified };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllCompetitionEntriesAsync", ______typeParameters6)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side withdraw call, with {int, int} taken from ______typeParameters7.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionEntriesApi.WithdrawCompetitionEntryAsync(int competitionId, int divisionId)
            {
                object[] ______arguments = new object[] { competitionId, divisionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)requestBuilder.BuildRestResultFuncForMethod("WithdrawCompetitionEntryAsync", ______typeParameters7)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Interface-side disqualify call. It resolves the same name and types as the public
            /// method above.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionEntriesApi.DisqualifyCompetitionEntryAsync(int competitionId, int divisionId, string customerId)
            {
                object[] ______arguments = new object[] { competitionId, divisionId, customerId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry>>)requestBuilder.BuildRestResultFuncForMethod("DisqualifyCompetitionEntryAsync", ______typeParameters8)(Client, ______arguments)).ConfigureAwait(false);
            }
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [SharedRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        partial class CyleRaCompeteServicesGraphApiRefitICompetitionInvitesApi : CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi
        {
            /// <summary>
            /// Client for ICompetitionInvitesApi, covering sending, listing, ignoring, declining
            /// and revoking invites. This field holds the builder that all of them call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// HttpClient that every invite request is sent through.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores both dependencies without checks.
            /// </summary>
            public CyleRaCompeteServicesGraphApiRefitICompetitionInvitesApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends invites for one competition described by the request object. The result is the
            /// list of CompetitionInvite values inside ResponseWrapper.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>> SendCompetitionInvitesAsync(int competitionId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite.SendCompetitionInviteRequest request)
            {
                object[] ______arguments = new object[] { competitionId, request };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>>)requestBuilder.BuildRestResultFuncForMethod("SendCompetitionInvitesAsync", ______typeParameters)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns one page of invites for a competition, typed as PagingWithAggregatesResult
            /// with an int aggregate. A null statusFilter boxes to null, so no status value is
            /// passed for that slot.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingWithAggregatesResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite, int>>> GetCompetitionInvitesAsync(int competitionId, int page, int recordsPerPage, System.Nullable<CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus> statusFilter)
            {
                object[] ______arguments = new object[] { competitionId, page, recordsPerPage, statusFilter };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingWithAggregatesResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite, int>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInvitesAsync", ______typeParameters0)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Lists invites without a competition id. includeExpired is a plain bool and always
            /// boxes to true or false, while statusFilter can be null.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>> GetCompetitionInvitesReceivedAsync(int page, int recordsPerPage, bool includeExpired, System.Nullable<CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus> statusFilter)
            {
                object[] ______arguments = new object[] { page, recordsPerPage, includeExpired, statusFilter };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<Golf.Abstractions.Paging.PagingResult<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInvitesReceivedAsync", ______typeParameters1)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns a list, not a page, for one competition id.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>> GetCompetitionInvitesSentAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInvitesSentAsync", ______typeParameters2)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns a single CompetitionInvite for the given competition id.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>> GetCompetitionInviteReceivedAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>)requestBuilder.BuildRestResultFuncForMethod("GetCompetitionInviteReceivedAsync", ______typeParameters3)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns Golf.Abstractions.EmptyResponse instead of a ResponseWrapper, so the awaited
            /// task carries no payload type beyond that response.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> IgnoreCompetitionInviteAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("IgnoreCompetitionInviteAsync", ______typeParameters4)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same shape as IgnoreCompetitionInviteAsync. Only the method name passed to the
            /// builder differs, and that name selects a different interface declaration.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> DeclineCompetitionInviteAsync(int competitionId)
            {
                object[] ______arguments = new object[] { competitionId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("DeclineCompetitionInviteAsync", ______typeParameters5)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Revokes the invite addressed to customerId within one competition.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> RevokeCompetitionInviteAsync(int competitionId, string customerId)
            {
                object[] ______arguments = new object[] { competitionId, customerId };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("RevokeCompetitionInviteAsync", ______typeParameters6)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Revokes by email address instead of customer id. Both parameters are strings after
            /// the int, and the builder distinguishes this call from RevokeCompetitionInviteAsync
            /// by method name.
            /// </summary>
            public async System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse> RevokeCompetitionInviteByEmailAsync(int competitionId, string emailAddress)
            {
                object[] ______arguments = new object[] { competitionId, emailAddress };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.EmptyResponse>)requestBuilder.BuildRestResultFuncForMethod("RevokeCompetitionInviteByEmailAsync", ______typeParameters7)(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Explicit ICompetitionInvitesApi implementation of SendCompetitionInvitesAsync.
            /// Callers holding the interface type reach this body, which resolves the same method
            /// name as the public version.
            /// </summary>
            async System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>> global::CyleRa.Compete.Services.GraphApi.Refit.ICompetitionInvitesApi.SendCompetitionInvitesAsync(int competitionId, CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite.SendCompetitionInviteRequest request)
            {
                object[] ______arguments = new object[] { competitionId, request };
                return await ((System.Threading.Tasks.Task<Golf.Abstractions.ResponseWrapper<System.Collections.Generic.IList<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite.CompetitionInvite>>>)requestBuilder.BuildRestResultFuncForMethod("SendCompetitionInvitesAsync", ______typeParameters8)(Client, ______arguments)).ConfigureAwait(false);
            }
        }
    }
}
