using System.Collections.Generic;

namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// A titled section holding a horizontal list of competition cards.
    /// </summary>
    public class CompetitionHomeItem : BaseCompetitionHomeItem
    {
        public string Title { get; set; }

        public List<BaseCompetitionItem> Competitions { get; set; }

        /// <summary>True for the section of the user's own competitions.</summary>
        public bool IsMyComp { get; set; }

        public bool ShowArrow { get; set; }
    }
}
