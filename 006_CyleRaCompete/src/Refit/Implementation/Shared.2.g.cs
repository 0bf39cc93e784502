#pragma warning disable

namespace Refit.Implementation {
    using System;
    using System.Net.Http;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using global::System.Diagnostics.CodeAnalysis;
    using global::Refit;
    
    internal static partial class Generated
    {
        
        partial class CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi : global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi
        {
            
            private static readonly global::System.Type[] ______typeParameters =
                new global::System.Type[]{typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters0 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters1 =
                new global::System.Type[]{typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters2 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters3 =
                new global::System.Type[]{typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateCasualPlaySideGameChallengeRequest)};
            
            private static readonly global::System.Type[] ______typeParameters4 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameChallengeStakeRequest)};
            
            private static readonly global::System.Type[] ______typeParameters5 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.BuyInChallengeStakesRequest)};
            
            private static readonly global::System.Type[] ______typeParameters6 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.DismissChallengeStakesRequest)};
            
            private static readonly global::System.Type[] ______typeParameters7 =
                new global::System.Type[]{typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters8 =
                new global::System.Type[]{typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters9 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters10 =
                new global::System.Type[]{typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters11 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32)};
            
            private static readonly global::System.Type[] ______typeParameters12 =
                new global::System.Type[]{typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateCasualPlaySideGameChallengeRequest)};
            
            private static readonly global::System.Type[] ______typeParameters13 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameChallengeStakeRequest)};
            
            private static readonly global::System.Type[] ______typeParameters14 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.BuyInChallengeStakesRequest)};
            
            private static readonly global::System.Type[] ______typeParameters15 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.DismissChallengeStakesRequest)};
            
            private static readonly global::System.Type[] ______typeParameters16 =
                new global::System.Type[]{typeof(global::System.Int32)};
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> CreateSideGameChallengeStakeAsync(
                int challengeId,
                global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameChallengeStakeRequest request)
            {
                var arguments = new object[] { challengeId, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameChallengeStakeAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters4)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> CreateSideGameChallengeBuyInAsync(
                int challengeId,
                global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.BuyInChallengeStakesRequest request)
            {
                var arguments = new object[] { challengeId, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameChallengeBuyInAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters5)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> DismissSideGameChallengeStakesAsync(
                int challengeId,
                global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.DismissChallengeStakesRequest request)
            {
                var arguments = new object[] { challengeId, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("DismissSideGameChallengeStakesAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters6)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.CoursePlay.Models.GameChallengeResultsResponse> GetGameChallengeResults(int sharedScorecardId)
            {
                var arguments = new object[] { sharedScorecardId, };
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.CoursePlay.Models.GameChallengeResultsResponse>)this.requestBuilder.BuildRestResultFuncForMethod("GetGameChallengeResults", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters7)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.GetSideGameChallengeAsync(int challengeId)
            {
                var arguments = new object[] { challengeId, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameChallengeAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters8)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.GetSideGameChallengeByReferenceAsync(int challengeType, int referenceId)
            {
                var arguments = new object[] { challengeType, referenceId, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameChallengeByReferenceAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters9)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.DeleteSideGameChallengeAsync(int challengeId)
            {
                var arguments = new object[] { challengeId, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("DeleteSideGameChallengeAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters10)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.DeleteSideGameChallengeBuyInAsync(int challengeId, int golfOutingPlayerId)
            {
                var arguments = new object[] { challengeId, golfOutingPlayerId, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("DeleteSideGameChallengeBuyInAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters11)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.CreateSideGameChallengeAsync(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateCasualPlaySideGameChallengeRequest request)
            {
                var arguments = new object[] { request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges.Challenge>>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameChallengeAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters12)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.CreateSideGameChallengeStakeAsync(int challengeId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameChallengeStakeRequest request)
            {
                var arguments = new object[] { challengeId, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameChallengeStakeAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters13)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.CreateSideGameChallengeBuyInAsync(int challengeId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.BuyInChallengeStakesRequest request)
            {
                var arguments = new object[] { challengeId, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameChallengeBuyInAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters14)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.DismissSideGameChallengeStakesAsync(int challengeId, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.DismissChallengeStakesRequest request)
            {
                var arguments = new object[] { challengeId, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("DismissSideGameChallengeStakesAsync", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters15)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.CoursePlay.Models.GameChallengeResultsResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGameChallengesApi.GetGameChallengeResults(int sharedScorecardId)
            {
                var arguments = new object[] { sharedScorecardId, };
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.CoursePlay.Models.GameChallengeResultsResponse>)this.requestBuilder.BuildRestResultFuncForMethod("GetGameChallengeResults", CyleRaCompeteServicesGraphApiRefitISideGameChallengesApi.______typeParameters16)(this.Client, arguments)).ConfigureAwait(false);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaCompeteServicesGraphApiRefitISideGamesApi : global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi
        {
            
            private static readonly global::System.Type[] ______typeParameters =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32[])};
            
            private static readonly global::System.Type[] ______typeParameters0 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameFromTemplateRequest)};
            
            private static readonly global::System.Type[] ______typeParameters1 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int64)};
            
            private static readonly global::System.Type[] ______typeParameters2 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int64), typeof(global::System.Boolean), typeof(global::System.Boolean)};
            
            private static readonly global::System.Type[] ______typeParameters3 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.LookupSideGamesByIdRequest)};
            
            private static readonly global::System.Type[] ______typeParameters4 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int64), typeof(global::System.Int64)};
            
            private static readonly global::System.Type[] ______typeParameters5 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.Int64), typeof(global::System.Boolean), typeof(global::System.Boolean)};
            
            private static readonly global::System.Type[] ______typeParameters6 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32[])};
            
            private static readonly global::System.Type[] ______typeParameters7 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameFromTemplateRequest)};
            
            private static readonly global::System.Type[] ______typeParameters8 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int64)};
            
            private static readonly global::System.Type[] ______typeParameters9 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int64), typeof(global::System.Boolean), typeof(global::System.Boolean)};
            
            private static readonly global::System.Type[] ______typeParameters10 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.LookupSideGamesByIdRequest)};
            
            private static readonly global::System.Type[] ______typeParameters11 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int64), typeof(global::System.Int64)};
            
            private static readonly global::System.Type[] ______typeParameters12 =
                new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.Int64), typeof(global::System.Boolean), typeof(global::System.Boolean)};
            private readonly global::Refit.IRequestBuilder requestBuilder;
            
            public global::System.Net.Http.HttpClient Client { get; }
            public CyleRaCompeteServicesGraphApiRefitISideGamesApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.SideGameTemplateSummary>>> GetSideGamesTemplateAsync(
                int golfOutingID,
                int golfOutingRoundID,
                int page,
                int recordsPerPage,
                int golfCourseId,
                int[] gameFormats)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, page, recordsPerPage, golfCourseId, gameFormats, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.SideGameTemplateSummary>>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGamesTemplateAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>> CreateSideGameAsync(
                int golfOutingID,
                int golfOutingRoundID,
                global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameFromTemplateRequest request)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters0)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> DeleteSideGameAsync(
                int golfOutingID,
                int golfOutingRoundID,
                long sideGameId)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, sideGameId, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("DeleteSideGameAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters1)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>> GetSideGameAsync(
                int golfOutingID,
                int golfOutingRoundID,
                long sideGameId,
                bool includeChallengeResults,
                bool excludeGuests)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, sideGameId, includeChallengeResults, excludeGuests, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters2)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameSummary>>> LookupSideGamesAsync(
                int golfOutingID,
                int golfOutingRoundID,
                global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.LookupSideGamesByIdRequest request)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameSummary>>>)this.requestBuilder.BuildRestResultFuncForMethod("LookupSideGamesAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters3)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>> GetSideGameLeaderboardsAsync(
                int golfOutingID,
                int golfOutingRoundID,
                long sideGameId,
                long stageOrder)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, sideGameId, stageOrder, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameLeaderboardsAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters4)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSideGameRawAsync(
                int golfOutingID,
                int golfOutingRoundID,
                string eTagValue,
                long sideGameId,
                bool includeChallengeResults,
                bool excludeGuests)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, eTagValue, sideGameId, includeChallengeResults, excludeGuests, };
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameRawAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters5)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.SideGameTemplateSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.GetSideGamesTemplateAsync(int golfOutingID, int golfOutingRoundID, int page, int recordsPerPage, int golfCourseId, int[] gameFormats)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, page, recordsPerPage, golfCourseId, gameFormats, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::Golf.Abstractions.Paging.PagingResult<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.SideGameTemplateSummary>>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGamesTemplateAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters6)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.CreateSideGameAsync(int golfOutingID, int golfOutingRoundID, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.CreateSideGameFromTemplateRequest request)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>>)this.requestBuilder.BuildRestResultFuncForMethod("CreateSideGameAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters7)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.DeleteSideGameAsync(int golfOutingID, int golfOutingRoundID, long sideGameId)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, sideGameId, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.EmptyResponse>)this.requestBuilder.BuildRestResultFuncForMethod("DeleteSideGameAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters8)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.GetSideGameAsync(int golfOutingID, int golfOutingRoundID, long sideGameId, bool includeChallengeResults, bool excludeGuests)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, sideGameId, includeChallengeResults, excludeGuests, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameDetail>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters9)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameSummary>>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.LookupSideGamesAsync(int golfOutingID, int golfOutingRoundID, global::CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring.LookupSideGamesByIdRequest request)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, request, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.CasualPlaySideGameSummary>>>)this.requestBuilder.BuildRestResultFuncForMethod("LookupSideGamesAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters10)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.GetSideGameLeaderboardsAsync(int golfOutingID, int golfOutingRoundID, long sideGameId, long stageOrder)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, sideGameId, stageOrder, };
                return await ((global::System.Threading.Tasks.Task<global::Golf.Abstractions.ResponseWrapper<global::System.Collections.Generic.IList<global::CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard.IndividualLeaderBoardEntryBase>>>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameLeaderboardsAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters11)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::CyleRa.Compete.Services.GraphApi.Refit.ISideGamesApi.GetSideGameRawAsync(int golfOutingID, int golfOutingRoundID, string eTagValue, long sideGameId, bool includeChallengeResults, bool excludeGuests)
            {
                var arguments = new object[] { golfOutingID, golfOutingRoundID, eTagValue, sideGameId, includeChallengeResults, excludeGuests, };
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)this.requestBuilder.BuildRestResultFuncForMethod("GetSideGameRawAsync", CyleRaCompeteServicesGraphApiRefitISideGamesApi.______typeParameters12)(this.Client, arguments)).ConfigureAwait(false);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class CyleRaBusinessMarketingCloudServicesICustomCyleRaCustomerSmsOptInApiRefit : global::CyleRa.Business.MarketingCloud.Services.ICustomCyleRaCustomerSmsOptInApiRefit
        {
            private readonly global::Refit.IRequestBuilder requestBuilder;
            
            public global::System.Net.Http.HttpClient Client { get; }
            public CyleRaBusinessMarketingCloudServicesICustomCyleRaCustomerSmsOptInApiRefit(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::CyleRa.Business.MarketingCloud.Services.SfmcApiCustomerSubscriptionResponse> GetSubscriberKeysByCustomerIdAsync(string customerId)
            {
                var arguments = new object[] { customerId, };
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Business.MarketingCloud.Services.SfmcApiCustomerSubscriptionResponse>)this.requestBuilder.BuildRestResultFuncForMethod("GetSubscriberKeysByCustomerIdAsync", CyleRaBusinessMarketingCloudServicesICustomCyleRaCustomerSmsOptInApiRefit.______typeParameters)(this.Client, arguments)).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::CyleRa.Business.MarketingCloud.Services.SfmcApiCustomerSubscriptionResponse> global::CyleRa.Business.MarketingCloud.Services.ICustomCyleRaCustomerSmsOptInApiRefit.GetSubscriberKeysByCustomerIdAsync(string customerId)
            {
                var arguments = new object[] { customerId, };
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Business.MarketingCloud.Services.SfmcApiCustomerSubscriptionResponse>)this.requestBuilder.BuildRestResultFuncForMethod("GetSubscriberKeysByCustomerIdAsync", CyleRaBusinessMarketingCloudServicesICustomCyleRaCustomerSmsOptInApiRefit.______typeParameters0)(this.Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
