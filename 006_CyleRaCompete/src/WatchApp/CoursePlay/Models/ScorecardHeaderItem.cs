/*
 * Header view item holding preformatted strings for the out, in and total scores and for the
 * to-par label and value, all set by the scorecard view model.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.Models
{
    public class ScorecardHeaderItem : ViewItem
    {
        #region Properties

        public string OutTotalText { get; set; }

        public string InTotalText { get; set; }

        public string TotalText { get; set; }

        public string ToParLabelText { get; set; }

        public string ToParValueText { get; set; }

        #endregion
    }
}
