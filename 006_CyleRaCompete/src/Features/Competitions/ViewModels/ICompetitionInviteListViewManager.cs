/*
 * View manager for a competition's invite list. It holds the search code, the invite status, the
 * competition id and whether invites can be modified. It receives invite rows, can drop the
 * load-more row and opens a public profile.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICompetitionInviteListViewManager : IBaseViewManager, IProgressViewManager
    {
        string CompetitionSearchCode { get; set; }
        InviteStatus InviteStatus { get; set; }
        bool CanModifyInvites { get; set; }
        /// <summary>
        /// A callback that the caller sets; it is invoked with the new state of the invite option.
        /// </summary>
        Action<bool> UpdateCanInviteOption { get; set; }
        void InvitesResponse(List<ViewItem> invites, bool fetched = false);
        long CompetitionId { get; set; }
        void RemoveLoadMoreItem();
        void ShowPublicProfile(int profileId);
    }
}
