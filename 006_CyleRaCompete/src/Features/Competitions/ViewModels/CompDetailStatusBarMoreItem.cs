using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// "More" action that opens a sheet with the actions that did not fit the status bar.
    /// </summary>
    public class CompDetailStatusBarMoreItem : BaseCompDetailStatusBarItem
    {
        public List<BaseCompDetailStatusBarItem> MoreItems { get; set; }
    }
}
