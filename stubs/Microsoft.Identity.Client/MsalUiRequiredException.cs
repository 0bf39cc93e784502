// Stands in for MSAL's MsalUiRequiredException: a silent request that needs the interactive sign-in.
using System;

namespace Microsoft.Identity.Client
{
    public class MsalUiRequiredException : Exception
    {
        public MsalUiRequiredException(string message)
            : base(message)
        {
        }
    }
}
