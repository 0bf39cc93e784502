using Golf.Abstractions.Models;
using CyleRa.Compete.CoursePlay.Util;
using Newtonsoft.Json;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using System;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class SideGameChallenge
    {
        #region GraphQL Objects
        public CasualPlaySideGameDetail SideGame { get; set; }
        public Challenge Challenge { get; set; }
        #endregion

        public Action OnMoreInfoAction { get; set; }
        /// <summary>
        /// A new challenge starts out accepted.
        /// </summary>
        public bool IsAccepted { get; set; } = true;

        public SideGameTemplateSummary SideGameTemplateSummary { get; set; }
        public SideGameTemplateVariantSummary SideGameTemplateVariantSummary { get; set; }
        public string StageDetails => SideGameTemplateVariantSummary?.GetStageDetails(true) ?? string.Empty;
        public string SideGameName => SideGame?.Name ?? string.Empty;

        public string SideGameTemplateName => SideGame?.SideGameTemplateName ?? string.Empty;

        public int NumberOfStages => SideGameTemplateVariantSummary?.StageNames?.Count ?? 0;

        /// <summary>
        /// Splits the total buy-in evenly across stages; with no variant or no stage names it
        /// divides by 1, so the whole total is one stage. An empty stage list also divides
        /// by 1. Example: 30.00 over 3 stages gives 10.00.
        /// </summary>
        public decimal ChallengeAmountByStage => Challenge.TotalBuyInAmount.Amount / Math.Max(SideGameTemplateVariantSummary?.StageNames?.Count ?? 1, 1);

        /// <summary>
        /// The per-stage amount is formatted to two decimals, so 10 shows as "10.00".
        /// </summary>
        public string TotalAmountDescriptionText => string.Format(CyleRa.Compete.Util.TextResource.ChallengeTotalAmountDescription, ChallengeAmountByStage.ToString("F2"), NumberOfStages);
    }
}
