/*
 * Exception that carries a RoundGroupSetupError. Its first constructor takes an optional message;
 * the null default leaves Exception's default text.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class RoundGroupSetupException: Exception
	{
		public RoundGroupSetupError Error { get; }

		public RoundGroupSetupException(RoundGroupSetupError error, string message = null)
			: base(message)
		{
			Error = error;
		}

		public RoundGroupSetupException(RoundGroupSetupError error, Exception innerException)
			: base(null, innerException)
		{
			Error = error;
		}
	}
}
