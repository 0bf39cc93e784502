/*
 * Extends the base round manager with two Compete steps: round settings are loaded before the base
 * round data, and an empty hole score is pre-filled with an estimated gross score when auto
 * scoring is turned on. The estimate only fills a context that has no score yet, so existing
 * scores are never overwritten.
 */
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Services.AutoScoring.Agents;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.EventLog.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;


namespace CyleRa.Compete.Services.CoursePlay.Services
{
    public class CompeteRoundGameManager : RoundGameManager
    {
        protected AutoScoringAgent AutoScoringAgent { get; }
        protected IRoundSettingsService RoundSettingsService { get; }
        public CompeteRoundGameManager(
            IAuthenticationService authService,
            IRoundScoringService roundScoringService,
            ICompeteRoundScoringCache coursePlayCache,
            IRoundSettingsService roundSettingsService,
            AutoScoringAgent autoScoringAgent) : base(authService, roundScoringService, coursePlayCache)
        {
            AutoScoringAgent = autoScoringAgent ?? throw new ArgumentNullException(nameof(autoScoringAgent));
            RoundSettingsService = roundSettingsService ?? throw new ArgumentNullException(nameof(roundSettingsService));
        }
        
        public override HoleScoreChange CreateScoreChangeContext(int holeNumber, GolfOutingRoundDetail outingRound, int? playerRoundId = null)
        {
            HoleScoreChange scoreChangeContext = base.CreateScoreChangeContext(holeNumber, outingRound, playerRoundId);
            // If settings have not been loaded yet, RoundSettings is null, the comparison is false
            // and no estimate is applied.
            if (RoundSettingsService.RoundSettings?.AutoScoringEnabled == true)
            {
                // A null context from the base class is returned unchanged, and a hole that
                // already has a score keeps it.
                if (scoreChangeContext != null && !scoreChangeContext.HasScore())
                {
                    var estimatedScore = AutoScoringAgent.GetEstimatedGrossScore(holeNumber);
                    // With no estimate for the hole, Strokes keeps whatever value the base context
                    // gave it.
                    if (estimatedScore.HasValue)
                    {
                        scoreChangeContext.Strokes = estimatedScore;
                    }
                }
            }
            return scoreChangeContext;
        }
        
        protected override async Task LoadRoundDataAsync()
        {
            // Settings must be loaded first so RoundSettings is set before the base load runs and
            // before any later CreateScoreChangeContext call reads it.
            await RoundSettingsService.LoadRoundSettings();
            await base.LoadRoundDataAsync();
        }

    }
}
