using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Invite management for one competition (<see cref="ManageCompInvitesViewModel"/>).
    /// </summary>
    public interface IManageCompInvitesViewManager : IProgressViewManager, IBaseViewManager
    {
    }
}
