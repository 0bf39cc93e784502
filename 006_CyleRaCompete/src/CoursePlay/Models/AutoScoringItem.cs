/*
 * Supplies the title and subtitle text for a boolean view item, both read from the text resources.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class AutoScoringItem : ViewItem<bool>
    {
        public string TitleText => TextResource.AutoScoring;
        public string SubtitleText => TextResource.AutoScoringCopy;
    }
}
