/*
 * View manager for the competition-detail screen. Its properties carry the competition id, the
 * search code and flags that steer the screen, such as showing the registration modal or clearing
 * the back stack. Its methods receive the detail rows with a primary action button, and open the
 * join, registration, invite, leaderboard, edit, calendar and profile views.
 */
using CyleRa.Compete.Base.ViewManagers;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICompetitionDetailsViewManager : IBaseViewManager, IProgressViewManager
    {
        long CompetitionId { get; set; }
        string CompetitionSearchCode { get; set; }
        bool ShowRegistrationModal { get; set; }
        bool JoinRecentCreatedCompModal { get; set; }
        bool ClearBackStack { get; set; }
        void CompetitionDetailResponse(List<BaseCompDetailItem> itemsList, CompetitionDetailActionButtonItem primaryActionBtn);
        void ShowJoinCompetition(List<BaseJoinCompItem> joinCompItems);
        void ShowRegistrationConfirmation();
        void AskForJoinCompetitionCode();
        void ShowLoginView();
        void ShowEditProfile();
        void ShowLeaderboard(long competitionId);
        void ShowCloseCompetition(long competitionId);
        void AddCompetitionToCalendar();
        void OpenUrl(string url);
        /// <summary>
        /// Takes a division id along with the competition id.
        /// </summary>
        void ShowInviteFriends(long competitionId, int divisionId);
        /// <summary>
        /// Takes both the easy-search code and the competition and division ids, plus whether
        /// invites may be changed or sent.
        /// </summary>
        void ShowRegistrationAndInvites(string easySearch, bool canModifyInvites, bool canInvite, long competitionId, int divisionId);
        void ShowCompetitionFormatInfo(string title, string info);
        void ShowEditCompetition(long competitionId);
        void UpdateJoinCompetitionModel(List<BaseJoinCompItem> joinCompItems);
    }
}
