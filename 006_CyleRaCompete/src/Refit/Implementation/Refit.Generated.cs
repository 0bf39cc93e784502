/*
 * Implements client interfaces for player rounds, player round statistics and side-game challenges
 * by handing every call to a Refit request builder. Each method boxes its arguments into an object
 * array in parameter order, asks the builder for a request function keyed by method name and a
 * static array of declared parameter types, runs that function with the instance's HttpClient,
 * then casts and awaits the task it returns. The HttpClient and the builder are held per instance
 * and shared by every call on it. Several player-round operations appear twice, as a public method
 * and as an explicit interface implementation with the same signature, each naming its own type
 * array with equal contents.
 */
namespace Refit.Implementation
{
    internal static partial class Generated
    {
    /// <inheritdoc />.
#pragma warning disable
    private partial class CyleRaCompeteServicesGraphApiRefitIPlayerRoundsApi : global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi
    {
        /// <summary>
        /// Declared parameter types for a single CreatePlayerRoundRequest argument. Like every type
        /// array here it is static readonly, so it is built once for the class and shared by all
        /// instances and calls instead of being allocated per request.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreatePlayerRoundRequest) };

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> UpdatePlayerRoundHoleScoresAsync(int playerRoundId, int? competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.SetHoleScoreRequest request)
        {
            // Arguments are boxed in exactly the order of the parameter list, because the request
            // function reads them by position against the interface method's parameters. A null
            // competitionId becomes a null entry, since boxing an int? without a value yields
            // null. For example, (42, null, request) becomes {42, null, request}.
            var ______arguments = new object[] { playerRoundId, competitionId, request };
            // The builder is asked for the method by name plus declared parameter types, not by
            // the runtime values. A null entry carries no type, and a boxed int? that has a value
            // looks the same as a boxed int. typeParameters5 holds int, int? and
            // SetHoleScoreRequest, matching this signature.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePlayerRoundHoleScoresAsync", ______typeParameters5);
            // The request function returns object, so its result is cast to this method's exact
            // Task type; a task of any other type would throw InvalidCastException here.
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> ResetPlayerRoundHoleScoresAsync(int playerRoundId, int? competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.ResetHoleScoresRequest request)
        {
            // Same layout as the hole-score update: round id, optional competition id, then the
            // request body object, in that order.
            var ______arguments = new object[] { playerRoundId, competitionId, request };
            // typeParameters6 is declared further down the class. Static field initializers all
            // run before the class's static fields are first read, so its position relative to
            // this method does not matter.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("ResetPlayerRoundHoleScoresAsync", ______typeParameters6);
            // The awaited wrapper is returned unchanged; nothing in this method inspects its
            // contents or the response status.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Each of these arrays lists declared parameter types in parameter order. Arrays with
        /// equal contents are still separate objects.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.AddGuestRoundRequest) };

        static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(int), typeof(int), typeof(bool?) };

        static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int), typeof(int?), typeof(int?) };

        static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int), typeof(int?), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.EditPlayerRoundRequest) };

        static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.AddGuestRoundRequest) };

        /// <summary>
        /// Used by the public UpdatePlayerRoundHoleScoresAsync. Its contents must stay in step with
        /// that method's parameters, or the builder may match a different interface member or none.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(int), typeof(int?), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.SetHoleScoreRequest) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.CreatePlayerRoundAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreatePlayerRoundRequest request)
        {
            // Even a single argument goes into an object array, because the request function
            // always takes (HttpClient, object[]).
            var ______arguments = new object[] { request };
            // This is the explicit interface implementation, so it is the member reached by anyone
            // calling through IPlayerRoundsApi. typeParameters14 lists only the
            // CreatePlayerRoundRequest type.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CreatePlayerRoundAsync", ______typeParameters14);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.CreateGuestPlayerRoundAsync(int playerRoundId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.AddGuestRoundRequest request)
        {
            // The round id comes first and the guest request body second, matching
            // typeParameters15.
            var ______arguments = new object[] { playerRoundId, request };
            // CreateGuestPlayerRoundAsync and AddGuestRoundAsync both take (int,
            // AddGuestRoundRequest), and their arrays 15 and 19 have equal contents, so only the
            // method name passed here separates the two requests.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateGuestPlayerRoundAsync", ______typeParameters15);
            // Returns a PlayerRound wrapper, whereas AddGuestRoundAsync with the same inputs
            // returns a PlayerRoundDetail wrapper.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.PlayerRoundSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.GetPlayerRoundsAsync(int page, int recordsPerPage, bool? finalizedRoundsOnly)
        {
            // Example: GetPlayerRoundsAsync(2, 25, null) builds {2, 25, null}. The null
            // finalizedRoundsOnly stays in the third slot, so position still tells the builder
            // which parameter it belongs to.
            var ______arguments = new object[] { page, recordsPerPage, finalizedRoundsOnly };
            // typeParameters16 is int, int, bool?. It keeps the nullable bool distinguishable even
            // though a null entry has no runtime type.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPlayerRoundsAsync", ______typeParameters16);
            // The result is a paging result of round summaries inside the response wrapper; the
            // cast must name that nested generic type exactly.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.PlayerRoundSummary>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.GetPlayerRoundAsync(int playerRoundId, int? competitionId, int? pointGamePresetId)
        {
            // Both optional ids may be null at once, giving {playerRoundId, null, null}.
            var ______arguments = new object[] { playerRoundId, competitionId, pointGamePresetId };
            // typeParameters17 is int, int?, int?. The two nullable slots cannot be told apart by
            // value, so their order in the argument array alone decides which is competitionId and
            // which is pointGamePresetId.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPlayerRoundAsync", ______typeParameters17);
            // Awaited with ConfigureAwait(false) like every call here; the wrapper is passed back
            // unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.UpdatePlayerRoundAsync(int playerRoundId, int? competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.EditPlayerRoundRequest request)
        {
            // Round id, optional competition id, then the EditPlayerRoundRequest body, matching
            // typeParameters18.
            var ______arguments = new object[] { playerRoundId, competitionId, request };
            // typeParameters18 ends with EditPlayerRoundRequest. That last type, not the shared
            // leading int and int?, separates this signature from the hole-score and reset calls.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePlayerRoundAsync", ______typeParameters18);
            // Returns the same PlayerRound wrapper type as the create, get and finalize calls.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.PlayerRoundDetail>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.AddGuestRoundAsync(int playerRoundId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.AddGuestRoundRequest request)
        {
            // Same argument layout as CreateGuestPlayerRoundAsync; the two are told apart by name
            // only.
            var ______arguments = new object[] { playerRoundId, request };
            // typeParameters19 has the same contents as typeParameters15 but is a separate array
            // named only by this method.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddGuestRoundAsync", ______typeParameters19);
            // The task is cast to a PlayerRoundDetail wrapper, which differs from the PlayerRound
            // model returned by the other round calls.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.PlayerRoundDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.UpdatePlayerRoundHoleScoresAsync(int playerRoundId, int? competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.SetHoleScoreRequest request)
        {
            // Explicit counterpart of the public hole-score method at the top of the class. Under
            // C# rules, calls through the interface reach this member rather than the public one.
            var ______arguments = new object[] { playerRoundId, competitionId, request };
            // typeParameters20 has the same contents as typeParameters5, and the method name is
            // the same. Both paths therefore resolve to the same interface member.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePlayerRoundHoleScoresAsync", ______typeParameters20);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Used by the public reset method. It matches typeParameters21, which the explicit
        /// implementation uses.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(int), typeof(int?), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.ResetHoleScoresRequest) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.ResetPlayerRoundHoleScoresAsync(int playerRoundId, int? competitionId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.ResetHoleScoresRequest request)
        {
            // Same three-slot layout as the public reset method, so both paths send identical
            // argument arrays.
            var ______arguments = new object[] { playerRoundId, competitionId, request };
            // Looks up the same method name as the public reset, with typeParameters21.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("ResetPlayerRoundHoleScoresAsync", ______typeParameters21);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> FinalizePlayerRoundAsync(int playerRoundId, int? competitionId)
        {
            // Two arguments; a null competitionId is stored as a null entry.
            var ______arguments = new object[] { playerRoundId, competitionId };
            // typeParameters7 is int, int?. It is the same signature as the explicit finalize
            // method's typeParameters22.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("FinalizePlayerRoundAsync", ______typeParameters7);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard.SharedScorecard>> GetSharedScorecardAsync(int sharedScorecardId)
        {
            // The shared scorecard id is the only argument.
            var ______arguments = new object[] { sharedScorecardId };
            // typeParameters8 holds a single int. Several methods here take one int, so the method
            // name is what picks the request.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSharedScorecardAsync", ______typeParameters8);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard.SharedScorecard>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> DeleteSharedScorecardPlayerRoundAsync(int sharedScorecardId, int playerRoundId)
        {
            // sharedScorecardId comes first and playerRoundId second. Both are int, so swapping
            // them would send each id in the other's place without the type array catching it.
            var ______arguments = new object[] { sharedScorecardId, playerRoundId };
            // typeParameters9 is int, int, matching the two id parameters.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteSharedScorecardPlayerRoundAsync", ______typeParameters9);
            // EmptyResponse carries no body model, so the caller learns only what that type
            // exposes about the outcome.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> AcceptSharedScorecardPlayerRoundAsync(int playerRoundId)
        {
            // Accept, reject and soft delete each take a single round id.
            var ______arguments = new object[] { playerRoundId };
            // typeParameters10 is a single int. Accept and reject share that signature and differ
            // only by the name passed here.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptSharedScorecardPlayerRoundAsync", ______typeParameters10);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> RejectSharedScorecardPlayerRoundAsync(int playerRoundId)
        {
            // Same single-id argument array as accept.
            var ______arguments = new object[] { playerRoundId };
            // typeParameters11 has the same contents as typeParameters10 but is its own field.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RejectSharedScorecardPlayerRoundAsync", ______typeParameters11);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> SoftDeletePlayerRoundAsync(int playerRoundId)
        {
            // A single round id.
            var ______arguments = new object[] { playerRoundId };
            // typeParameters12 is a single int, used by the public SoftDeletePlayerRoundAsync.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SoftDeletePlayerRoundAsync", ______typeParameters12);
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// int, int?: the finalize signature.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(int), typeof(int?) };

        /// <summary>
        /// A single int: the shared scorecard lookup.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// int, int: the shared scorecard round delete.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(int), typeof(int) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.FinalizePlayerRoundAsync(int playerRoundId, int? competitionId)
        {
            // Same argument array as the public finalize method.
            var ______arguments = new object[] { playerRoundId, competitionId };
            // Explicit implementation, reached through IPlayerRoundsApi. It names typeParameters22
            // instead of typeParameters7.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("FinalizePlayerRoundAsync", ______typeParameters22);
            // The cast type matches the public finalize method, so both paths return the same
            // wrapper type.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Compete.Services.GraphApi.Models.PlayerRound>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Used by the public accept method.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard.SharedScorecard>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.GetSharedScorecardAsync(int sharedScorecardId)
        {
            // The shared scorecard id is placed alone in the array.
            var ______arguments = new object[] { sharedScorecardId };
            // The same lookup name as the public GetSharedScorecardAsync, with the equal-content
            // array typeParameters23.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSharedScorecardAsync", ______typeParameters23);
            // Cast to the SharedScorecard wrapper; a function producing any other task type fails
            // here.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard.SharedScorecard>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Used by the public reject method.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(int) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.DeleteSharedScorecardPlayerRoundAsync(int sharedScorecardId, int playerRoundId)
        {
            // Keeps the scorecard-then-round order of the public delete method.
            var ______arguments = new object[] { sharedScorecardId, playerRoundId };
            // typeParameters24 is int, int.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteSharedScorecardPlayerRoundAsync", ______typeParameters24);
            // Nothing here reads the EmptyResponse; it is returned as produced.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Used by the public soft-delete method.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// Used by the public raw scorecard method.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// Used by the explicit CreatePlayerRoundAsync.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreatePlayerRoundRequest) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.AcceptSharedScorecardPlayerRoundAsync(int playerRoundId)
        {
            // A single round id, as in the public accept method.
            var ______arguments = new object[] { playerRoundId };
            // Explicit accept, reached through the interface, with typeParameters25.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptSharedScorecardPlayerRoundAsync", ______typeParameters25);
            // Returns the EmptyResponse task result unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// int plus AddGuestRoundRequest, used by CreateGuestPlayerRoundAsync.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.AddGuestRoundRequest) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.RejectSharedScorecardPlayerRoundAsync(int playerRoundId)
        {
            // A single round id, the same array shape as accept.
            var ______arguments = new object[] { playerRoundId };
            // Only the method name distinguishes reject from accept here, since their type arrays
            // are equal.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RejectSharedScorecardPlayerRoundAsync", ______typeParameters26);
            // Returns the EmptyResponse task result unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.SoftDeletePlayerRoundAsync(int playerRoundId)
        {
            // A single round id.
            var ______arguments = new object[] { playerRoundId };
            // Explicit soft delete with typeParameters27.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SoftDeletePlayerRoundAsync", ______typeParameters27);
            // Returns the EmptyResponse task result unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// int, int, bool? for the paged round listing.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(int), typeof(int), typeof(bool?) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundsApi.GetSharedScorecardRawAsync(int sharedScorecardId)
        {
            // A single scorecard id, the same as the typed GetSharedScorecardAsync.
            var ______arguments = new object[] { sharedScorecardId };
            // This lookup uses a different method name from GetSharedScorecardAsync, so both take
            // one int yet select different interface members.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSharedScorecardRawAsync", ______typeParameters28);
            // The HttpResponseMessage itself is handed back rather than a deserialized model. The
            // caller takes ownership, must read the content itself, and should dispose the
            // message.
            return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSharedScorecardRawAsync(int sharedScorecardId)
        {
            // Public raw variant; it builds the same argument array as the explicit one.
            var ______arguments = new object[] { sharedScorecardId };
            // typeParameters13 is a single int, equal in contents to typeParameters28.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSharedScorecardRawAsync", ______typeParameters13);
            // The caller again owns and should dispose the returned HttpResponseMessage.
            return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// int, int?, int?: the round lookup with two optional ids.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(int), typeof(int?), typeof(int?) };

        /// <summary>
        /// Ends with EditPlayerRoundRequest, for the round update.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(int), typeof(int?), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.EditPlayerRoundRequest) };

        /// <summary>
        /// int plus AddGuestRoundRequest, for AddGuestRoundAsync.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(int), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.AddGuestRoundRequest) };

        /// <summary>
        /// Equal in contents to typeParameters5, for the explicit hole-score update.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(int), typeof(int?), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.SetHoleScoreRequest) };

        /// <summary>
        /// Equal in contents to typeParameters6, for the explicit reset.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(int), typeof(int?), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.ResetHoleScoresRequest) };

        /// <summary>
        /// Equal in contents to typeParameters7, for the explicit finalize.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(int), typeof(int?) };

        /// <summary>
        /// A single int, for the explicit shared scorecard lookup.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters23 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// int, int, for the explicit shared scorecard round delete.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters24 = new global::System.Type[] { typeof(int), typeof(int) };

        /// <summary>
        /// A single int, for the explicit accept.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters25 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// A single int, for the explicit reject.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters26 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// A single int, for the explicit soft delete.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters27 = new global::System.Type[] { typeof(int) };

        /// <summary>
        /// A single int, for the explicit raw scorecard lookup.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters28 = new global::System.Type[] { typeof(int) };
    }
#pragma warning restore
    }
}
namespace Refit.Implementation
{
    internal static partial class Generated
    {
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::SharedRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#pragma warning disable
    private class CyleRaCompeteServicesGraphApiRefitIPlayerRoundStatsApi : global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundStatsApi
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Set only in the constructor and used by every call to build the request function for the
        /// named method.
        /// </summary>
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <summary>
        /// Stores both dependencies without checking them. A null builder surfaces as a
        /// NullReferenceException on the first call, and a null client is passed on to the request
        /// function.
        /// </summary>
        public CyleRaCompeteServicesGraphApiRefitIPlayerRoundStatsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            // The client is shared by every call on this instance. Its settings, such as the base
            // address, apply to all of them.
            Client = client;
            // The builder decides how method names and argument arrays turn into requests.
            this.requestBuilder = requestBuilder;
        }

        /// <summary>
        /// A single int for the public statistics method.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(int) };

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.GetPlayerRoundStatsSummaryResponse>> GetPlayerRoundStatisticsAsync(int numberOfHoles)
        {
            // numberOfHoles is the only argument, boxed into a one-element array.
            var ______arguments = new object[] { numberOfHoles };
            // Name plus a single-int type array identify the statistics member.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPlayerRoundStatisticsAsync", ______typeParameters);
            // The result is a wrapped stats summary response; the cast must match that type
            // exactly.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.GetPlayerRoundStatsSummaryResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Equal in contents to ______typeParameters and used by the explicit implementation.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int) };

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.GetPlayerRoundStatsSummaryResponse>> global::CyleRa.Compete.Services.GraphApi.Refit.IPlayerRoundStatsApi.GetPlayerRoundStatisticsAsync(int numberOfHoles)
        {
            // Same one-element array as the public method. Calls through IPlayerRoundStatsApi
            // reach this member.
            var ______arguments = new object[] { numberOfHoles };
            // Same method name, with the equal-content array typeParameters0, so both paths
            // resolve to the same interface member.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPlayerRoundStatisticsAsync", ______typeParameters0);
            // Awaited with ConfigureAwait(false), and the wrapper is returned unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.GetPlayerRoundStatsSummaryResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
    }
#pragma warning restore
    }
}
namespace Refit.Implementation
{
    internal static partial class Generated
    {
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::SharedRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#pragma warning disable
    private partial class CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi : global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Set only in the constructor and used by every challenge call.
        /// </summary>
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <summary>
        /// Stores both dependencies without null checks, in the same way as the stats client.
        /// </summary>
        public CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            // One HttpClient serves all challenge calls on this instance.
            Client = client;
            // The builder turns each method name and argument array into a request.
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>> GetSideGameChallengeAsync(int challengeId)
        {
            // The challenge id is the only argument.
            var ______arguments = new object[] { challengeId };
            // ______typeParameters has to describe this method's single int parameter for the
            // builder to match it.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSideGameChallengeAsync", ______typeParameters);
            // Cast to the Challenge wrapper task before awaiting.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>> GetSideGameChallengeByReferenceAsync(int challengeType, int referenceId)
        {
            // challengeType is a plain int here. challengeType comes first and referenceId second,
            // and both being int means the order alone keeps them apart.
            var ______arguments = new object[] { challengeType, referenceId };
            // typeParameters0 has to list both int parameters in this order.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSideGameChallengeByReferenceAsync", ______typeParameters0);
            // Returns the same Challenge wrapper type as the lookup by id.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> DeleteSideGameChallengeAsync(int challengeId)
        {
            // The challenge id is the only argument.
            var ______arguments = new object[] { challengeId };
            // The method name separates this delete from GetSideGameChallengeAsync, which also
            // takes a single int.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteSideGameChallengeAsync", ______typeParameters1);
            // Returns the EmptyResponse task result unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> DeleteSideGameChallengeBuyInAsync(int challengeId, int golfOutingPlayerId)
        {
            // challengeId comes first and golfOutingPlayerId second. Both are int, so swapping
            // them would send each value as the other.
            var ______arguments = new object[] { challengeId, golfOutingPlayerId };
            // typeParameters2 has to list the two int parameters.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteSideGameChallengeBuyInAsync", ______typeParameters2);
            // Returns the EmptyResponse task result unchanged.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>> CreateSideGameChallengeAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateCasualPlaySideGameChallengeRequest request)
        {
            // The request body is the only argument.
            var ______arguments = new object[] { request };
            // typeParameters3 has to hold the CreateCasualPlaySideGameChallengeRequest type.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateSideGameChallengeAsync", ______typeParameters3);
            // Returns the created challenge inside the same wrapper type as the lookups.
            return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
    }
#pragma warning restore
    }
}
