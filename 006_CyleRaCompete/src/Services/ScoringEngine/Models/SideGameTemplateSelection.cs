/*
 * Immutable value that pairs a side game template summary with a variant summary. Both properties
 * are get-only and can be set only through the constructor.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public struct SideGameTemplateSelection
	{
		public SideGameTemplateSummary SideGame { get; }
		public SideGameTemplateVariantSummary SideGameVariant { get; }

		public SideGameTemplateSelection(SideGameTemplateSummary sideGame, SideGameTemplateVariantSummary sideGameVariant)
		{
			SideGame = sideGame;
			SideGameVariant = sideGameVariant;
		}
	}
}
