/*
 * Profile view callbacks for showing a busy state and setting the displayed gender.
 */
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Compete.Base.ViewManagers;

namespace Shared.Features.Account.ViewModels
{
    public interface IProfileViewManager : IBaseViewManager
    {
        void IsBusy(object sender, bool isBusy);

        void SetGender(Gender gender);
    }
}
