/*
 * Exception that holds a RoundScoringError code and can wrap an inner exception, without setting
 * any message text.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class RoundScoringException: Exception
	{
		public RoundScoringError Error { get; }

		public RoundScoringException(RoundScoringError error)
		{
			Error = error;
		}

		public RoundScoringException(RoundScoringError error, Exception innerException)
			: base(null, innerException)
		{
			Error = error;
		}
	}
}
