using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Registration and invites row: the first registered golfers and the player count.
    /// </summary>
    public class CompetitionDetailInvitesItem : BaseCompDetailItem
    {
        public string TitleText { get; set; }

        public string ActionText { get; set; }

        public string EmptyMessage { get; set; }

        /// <summary>Player count label, e.g. "(3/20)" or "(Full)".</summary>
        public string Count { get; set; }

        public List<Invite> Invites { get; set; }

        public Action Action { get; set; }
    }
}
