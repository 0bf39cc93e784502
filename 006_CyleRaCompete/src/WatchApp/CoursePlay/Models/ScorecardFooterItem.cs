/*
 * View item for the scorecard footer; beyond ViewItem it only carries the title text.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.Models
{
    public class ScorecardFooterItem : ViewItem
    {
        #region Properties

        public string TitleText { get; set; }

        #endregion
    }
}
