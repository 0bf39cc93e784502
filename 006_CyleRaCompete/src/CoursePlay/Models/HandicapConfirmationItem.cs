/*
 * Holds a handicap value and derives two display strings from it: a short text from ScorecardUtil
 * and a copy formatted into a resource template.
 */
using CyleRa.Compete.Util;
using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class HandicapConfirmationItem : ViewItem
    {
        public float HandicapValue { get; set; }
        /// <summary>
        /// Set independently of HandicapValue and not derived from it, so the two can differ.
        /// </summary>
        public string HandicapValueDisplay { get; set; }
        public string HandicapText => ScorecardUtil.GetHcpText(HandicapValue);
        public string ValueHtmlText => string.Format(TextResource.HandicapHtmlCopy, HandicapValue);
        public string DescriptionText { get; set; }
        public bool IsLinkedHandicap { get; set; }
    }
}
