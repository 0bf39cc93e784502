/*
 * Result of validating a PlayerGroup; it is valid exactly when Error is null.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class PlayerGroupValidatorInfo
	{
		public bool IsValid => Error == null;
		public Exception Error { get; set; }
		public PlayerGroup Group { get; set; }

		public virtual void ThrowException()
		{
			if (this.Error != null)
			{
				// Throws the stored instance itself, which replaces its stack trace; when there is
				// no error the method does nothing.
				throw this.Error;
			}
		}
	}
}
