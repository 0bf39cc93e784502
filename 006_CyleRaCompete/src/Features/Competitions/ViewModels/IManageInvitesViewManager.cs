using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// The invite management screen (<see cref="ManageInvitesViewModel"/>).
    /// </summary>
    public interface IManageInvitesViewManager : IBaseViewManager
    {
    }
}
