/*
 * Recent-interaction entry for an off-platform contact, adding that contact's record to the base
 * entry.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction
{
    public class RecentSocialInteractionOffPlatformContactProfileEntry : RecentSocialInteractionProfileEntryBase
    {
        /// <summary>
        /// Written as namespace.type because the namespace and the class share the name
        /// OffPlatformContact.
        /// </summary>
        public OffPlatformContact.OffPlatformContact OffPlatformContact { get; set; }
    }
}
