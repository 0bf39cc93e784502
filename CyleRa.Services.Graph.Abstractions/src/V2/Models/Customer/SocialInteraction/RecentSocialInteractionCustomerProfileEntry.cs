/*
 * Recent-interaction entry for a platform customer. It adds a customer profile summary to the
 * fields inherited from the shared base entry.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction
{
    public class RecentSocialInteractionCustomerProfileEntry : RecentSocialInteractionProfileEntryBase
    {
        public CustomerProfileSummary CustomerProfile { get; set; }
    }
}
