using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction
{
    /// <summary>
    /// Someone the customer recently played with or invited.
    /// </summary>
    public class RecentSocialInteractionProfileEntryBase
    {
        public DateTime? LastInteractionUtc { get; set; }
    }
}
