/*
 * Exception types for competition lookup and setup. The setup exception carries a
 * CompetitionSetupError that names the cause.
 */
using System;

namespace CyleRa.Compete.Services.Competitions.Interfaces
{
    public class CompetitionNotFoundException : Exception
    {
        public CompetitionNotFoundException() : base() { }
    }

    public class CompetitionRoundNullException : Exception
    {
        public CompetitionRoundNullException() : base() { }
    }

    public class CompetitionDivisionNullException : Exception
    {
        public CompetitionDivisionNullException() : base() { }
    }

    public class CompetitionSetupException : Exception
    {
        public CompetitionSetupError Error { get; }

        public CompetitionSetupException(CompetitionSetupError error)
        {
            Error = error;
        }

        /// <summary>
        /// Passes a null message, so Message falls back to the default Exception text while the
        /// original error stays in InnerException.
        /// </summary>
        public CompetitionSetupException(CompetitionSetupError error, Exception innerException) : base(null, innerException)
        {
            Error = error;
        }
    }
}
