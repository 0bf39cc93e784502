/*
 * Challenge configuration that holds a decimal amount per int key instead of one ChallengeAmount.
 */
using System.Collections.Generic;
using Golf.Abstractions.Validation;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class CustomChallengeConfiguration : ChallengeConfigurationBase
	{
		public IDictionary<int, decimal> ChallengeAmounts { get; set; }
	}
}
