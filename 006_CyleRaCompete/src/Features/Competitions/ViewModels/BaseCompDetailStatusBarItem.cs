using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// One action of the detail page's status bar.
    /// </summary>
    public class BaseCompDetailStatusBarItem
    {
        public string ActionText { get; set; }

        public CompDetailStatusBarIcon Icon { get; set; }

        public CompDetailStatusBarItemState State { get; set; }

        /// <summary>True while the action's sheet or dialog is shown.</summary>
        public bool Active { get; set; }

        public Action Action { get; set; }
    }
}
