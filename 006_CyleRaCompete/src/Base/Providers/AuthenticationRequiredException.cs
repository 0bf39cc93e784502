using System;

namespace CyleRa.Compete.Base.Providers
{
    /// <summary>
    /// Thrown when a screen's data needs a signed-in player and there is none.
    /// </summary>
    public class AuthenticationRequiredException : Exception
    {
        public AuthenticationRequiredException(string message) : base(message)
        {
        }
    }
}
