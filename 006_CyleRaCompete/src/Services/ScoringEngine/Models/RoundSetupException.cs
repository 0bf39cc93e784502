/*
 * Exception tagged with a RoundSetupError. Its second constructor also keeps the causing exception
 * as InnerException.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class RoundSetupException: Exception
	{
		public RoundSetupError Error { get; }

		public RoundSetupException(RoundSetupError error)
		{
			Error = error;
		}

		public RoundSetupException(RoundSetupError error, Exception innerException)
			: base(null, innerException)
		{
			Error = error;
		}
	}
}
