/*
 * View manager for inviting friends into one division of a competition. It receives friend rows
 * and search rows, adds and edits email invites, refreshes single invite cells, toggles the send
 * and action buttons, reports when invites have been sent, and offers login and back navigation.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface IInviteFriendsViewManager : IBaseViewManager, IProgressViewManager
    {
        long CompetitionId { get; }
        int DivisionId { get; }
        void ShowAddNewInviteByEmail();
        void FriendsResponse(List<Compete.Base.Models.ViewItem> resultItems, bool fetched);
        void AddNewInviteByEmail(InviteEmailItem emailInvite);
        void UpdateInviteCell(InviteItem invite);
        void UpdateSenInviteButton(bool active);
        void InvitesSended();
        void RemoveLoadMoreItem();
        void SearchResponse(List<Compete.Base.Models.ViewItem> resultItems);
        void ShowEmailInviteToModify(InviteEmailItem invite);
        void ChangeStateToActionBtn(bool active);
        void ShowLoginView();
        void NavigateBack();
    }
}
