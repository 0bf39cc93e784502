/*
 * View item for the handicap toggle, giving a title, separate descriptions for the enabled and
 * disabled states, and an on/off value.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupHandicapScoringItem : ViewItem<bool>
    {
        public string TitleText => TextResource.Handicap;

        public string EnabledDescriptionText => TextResource.HandicapEnabledCopy;
        public string DisabledDescriptionText => TextResource.HandicapDisabledCopy;

        /// <summary>
        /// Same on/off mapping as the auto-scoring item, empty when the chosen resource is null.
        /// </summary>
        public string ValueText => (Data ? TextResource.On : TextResource.Off) ?? string.Empty;
    }
}
