using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Share row with the competition's search code and, for private competitions, its password.
    /// </summary>
    public class CompetitionDetailShareItem : BaseCompDetailItem
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string ShareBtnText { get; set; }

        /// <summary>The search code golfers find the competition by.</summary>
        public string CompetitionId { get; set; }

        public string Password { get; set; }

        public Action ShareAction { get; set; }
    }
}
