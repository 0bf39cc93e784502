namespace Refit.Implementation {
    using System;

    static partial class Generated {
        /// <summary>
        /// The parameter types the SMS opt-in client's two GetSubscriberKeysByCustomerIdAsync
        /// bodies (public and explicit) hand the request builder.
        /// </summary>
        partial class CyleRaBusinessMarketingCloudServicesICustomCyleRaCustomerSmsOptInApiRefit {
            private static readonly Type[] ______typeParameters = new Type[] { typeof(string) };
            private static readonly Type[] ______typeParameters0 = ______typeParameters;
        }
    }
}
