/*
 * Carries what is needed to create one side-game challenge: its type, the chosen template variant,
 * the golfers involved and a save callback.
 */
using CyleRa.Compete.Services.ScoringEngine.Models;

using CyleRa.Compete.Social.Models;

using CyleRa.Compete.Base.Models;

using System;
using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class CreateSideGameChallengeItem : ViewItem
    {
        public SideGameChallengeType ChallengeType { get; set; }

        public SideGameTemplateVariantItem SideGameItem { get; set; }

        public IList<CustomerProfileViewItem> GolferItems { get; set; }

        /// <summary>
        /// Called with this item and the built configuration; whoever sets it decides what saving
        /// does.
        /// </summary>
        public Action<CreateSideGameChallengeItem, ChallengeConfigurationBase> SaveChallenge { get; set; }
    }
}
