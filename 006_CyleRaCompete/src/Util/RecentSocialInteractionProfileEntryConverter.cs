using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads a recent-interaction entry as the customer-profile or off-platform-contact entry its "$type" names.
    /// </summary>
    public class RecentSocialInteractionProfileEntryConverter : TypeDiscriminatorConverter<RecentSocialInteractionProfileEntryBase>
    {
        protected override Type[] SubTypes { get; } = { typeof(RecentSocialInteractionCustomerProfileEntry), typeof(RecentSocialInteractionOffPlatformContactProfileEntry) };
    }
}
