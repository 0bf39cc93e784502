/*
 * Exception that carries a CompetitionError code and may wrap an inner exception; no message is
 * given, so Exception's default text applies.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class CompetitionException: Exception
	{
		public CompetitionError Error { get; }

		public CompetitionException(CompetitionError error)
		{
			Error = error;
		}

		public CompetitionException(CompetitionError error, Exception innerException)
			: base(null, innerException)
		{
			Error = error;
		}
	}
}
