using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Invites.ViewManagers
{
    /// <summary>
    /// The invites inbox (<see cref="CyleRa.Compete.Features.Invites.ViewModels.InvitationViewModel"/>).
    /// </summary>
    public interface IInvitationViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Asks for notification permission if it was not given yet; completes once answered.
        /// </summary>
        Task CheckAndRequestNotificationPermissionAsync();

        void ReloadInvitations(IList<ViewItem> items);

        /// <summary>
        /// Opens the competition an invite is for, where it is joined.
        /// </summary>
        void ShowInviteDetails(int competitionId);

        void RequireAuthentication(string title, string description);
    }
}
