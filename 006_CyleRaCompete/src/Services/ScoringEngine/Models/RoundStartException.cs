/*
 * Exception carrying a RoundStartError. Neither constructor sets a message, so Exception's default
 * text is reported.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class RoundStartException: Exception
	{
		public RoundStartError Error { get; }

		public RoundStartException(RoundStartError error)
		{
			Error = error;
		}

		public RoundStartException(RoundStartError error, Exception innerException)
			: base(null, innerException)
		{
			Error = error;
		}
	}
}
