/*
 * Exception carrying a ScorecardError code. It can optionally wrap an inner exception, and it sets
 * no message.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class ScorecardException: Exception
	{
		public ScorecardError Error { get; }

		public ScorecardException(ScorecardError error)
		{
			Error = error;
		}

		public ScorecardException(ScorecardError error, Exception innerException)
			: base(null, innerException)
		{
			Error = error;
		}
	}
}
