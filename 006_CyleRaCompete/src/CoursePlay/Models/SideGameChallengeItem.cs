/*
 * Wraps a challenge configuration together with its template variant item, exposing the variant
 * id, the challenge title and the variant's icon URL.
 */
using CyleRa.Compete.Services.ScoringEngine.Models;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SideGameChallengeItem : ViewItem<ChallengeConfigurationBase>
    {
        public SideGameTemplateVariantItem SideGameItem { get; set; }

        /// <summary>
        /// Gives 0 when no configuration is set.
        /// </summary>
        public long TemplateVariantId => Data?.SideGameTemplateVariantId ?? 0;

        public string Name => Data?.ChallengeTitle;

        public string IconUrl => SideGameItem?.IconUrl;
    }
}
