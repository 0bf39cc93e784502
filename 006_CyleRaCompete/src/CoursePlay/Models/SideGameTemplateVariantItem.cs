/*
 * View item for one side-game template variant. Ids, names, description, stage details and format
 * name are read from the summary and fall back to 0 or empty text. A weak reference points to the
 * parent template item, so this variant does not keep the parent alive. SelectSideGameVariantItem
 * wraps a variant only to show its name.
 */
using System;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame.Base;

namespace CyleRa.Compete.CoursePlay.Models
{
	public class SideGameTemplateVariantItem : Base.Models.ViewItem<SideGameTemplateVariantSummary>
	{
		public int TemplateId => Data?.SideGameTemplateId ?? 0;
		
		public int TemplateVariantId => Data?.SideGameTemplateVariantId ?? 0;

		public string Name => Data?.DisplayName ?? String.Empty;
		
		public string ShortDescription => Data?.Description ?? String.Empty;
		
		public string StageDetails => Data?.GetStageDetails() ?? string.Empty;

		public string GameFormatText => Data?.GameFormatId.GetName() ?? string.Empty;
		
		public string IconUrl { get; set; }
		
		public bool Selected { get; set; }
		
		public int ChallengeAmountByStage { get; set; }

		/// <summary>
		/// Stage count times the per-stage amount, for example 3 stage names at 5 each gives 15. A
		/// null stage list counts as 0 stages.
		/// </summary>
		public int TotalChallengeAmount => (Data.StageNames?.Count ?? 0) * ChallengeAmountByStage;
		
		public WeakReference<SideGameTemplateItem> SideGameItemRef { get; set; }
		
		/// <summary>
		/// Null when no reference has been set.
		/// </summary>
		public SideGameTemplateItem SideGameItem => SideGameItemRef?.GetTargetOrDefault();

		public string DisplayName { get; internal set; }
		
		public void WithSideGameItem(Action<SideGameTemplateItem> handler) => SideGameItemRef?.IfNotNull(handler);
	}
	
	public class SelectSideGameVariantItem : Base.Models.ViewItem<SideGameTemplateVariantItem>
	{
		public string Name => Data?.Name;
	}
}
