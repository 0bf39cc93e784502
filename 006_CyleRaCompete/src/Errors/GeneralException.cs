using System;

namespace CyleRa.Compete.Errors
{
    /// <summary>
    /// An error to show the user as it stands: its message is the text for the alert. A missing
    /// message stays empty, so the alert falls back to the generic text.
    /// </summary>
    public class GeneralException : Exception
    {
        public GeneralException(string title, string message) : base(message ?? string.Empty)
        {
            Title = title;
        }

        /// <summary>
        /// Shows the cause's message; the cause is kept as InnerException.
        /// </summary>
        public GeneralException(string title, Exception innerException) : base(innerException?.Message ?? string.Empty, innerException)
        {
            Title = title;
        }

        public string Title { get; }
    }
}
