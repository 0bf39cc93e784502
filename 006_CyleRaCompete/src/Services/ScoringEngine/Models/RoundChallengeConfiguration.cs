using Golf.Abstractions.Validation;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	/// <summary>
	/// A challenge with a single stake amount.
	/// </summary>
	public class RoundChallengeConfiguration : ChallengeConfigurationBase
	{
		public decimal ChallengeAmount { get; set; }
	}
}
