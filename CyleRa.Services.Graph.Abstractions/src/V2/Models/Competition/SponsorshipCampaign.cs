using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// The sponsor shown on a competition.
    /// </summary>
    public class SponsorshipCampaign
    {
        public string Name { get; set; }
        public string LogoUrl { get; set; }
    }
}
