/*
 * Abstract base for the round and custom challenge configurations, holding their shared variant
 * id, titles and currency. The KnownType attributes let DataContract serialization handle both
 * subclasses when they are typed as this base.
 */
using System.Runtime.Serialization;
using Golf.Abstractions.Models.Money;
using Golf.Abstractions.Validation;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	[KnownType(typeof(RoundChallengeConfiguration))]
	[KnownType(typeof(CustomChallengeConfiguration))]
	public abstract class ChallengeConfigurationBase
	{
		public int SideGameTemplateVariantId { get; set; }

		public string ChallengeTitle { get; set; }

		public string ChallengeSubTitle { get; set; }

		public Currency CurrencyCode { get; set; }
	}
}
