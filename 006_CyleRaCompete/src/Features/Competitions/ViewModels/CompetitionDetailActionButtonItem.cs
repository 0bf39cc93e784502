using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// A button row; Primary picks the filled style.
    /// </summary>
    public class CompetitionDetailActionButtonItem : BaseCompDetailItem
    {
        public string ActionText { get; set; }

        public bool Primary { get; set; }

        public bool Enable { get; set; }

        public Action Action { get; set; }
    }
}
