using System;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Thrown by the social services when a call needs a signed-in user and there is none.
    /// </summary>
    public class AuthenticationRequiredException : Exception
    {
        public AuthenticationRequiredException() : base("User needs authentication")
        {
        }
    }
}
