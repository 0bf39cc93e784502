/*
 * View item for the auto-scoring toggle, showing a resource title and description and an on/off
 * value.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupAutoScoringItem : ViewItem<bool>
    {
        public string TitleText => TextResource.AutoScoring;

        public string DescriptionText => TextResource.AutoScoringCopy;

        /// <summary>
        /// Maps the bool Data to the on or off text, falling back to empty if that resource is
        /// null.
        /// </summary>
        public string ValueText => (Data ? TextResource.On : TextResource.Off) ?? string.Empty;
    }
}
