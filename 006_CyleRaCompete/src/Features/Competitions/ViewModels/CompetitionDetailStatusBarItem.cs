using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// The status bar row of the detail page.
    /// </summary>
    public class CompetitionDetailStatusBarItem : BaseCompDetailItem
    {
        public List<BaseCompDetailStatusBarItem> Items { get; set; }
    }
}
