using System;

namespace Cylera.Mobile.Services.Common.Managers
{
    /// <summary>
    /// What every screen driven by a service view model offers: busy state, errors, first load.
    /// </summary>
    public interface IBaseViewManager
    {
        void IsBusy(bool busy);
        void OnError(Exception error);
        void OnInitialized();
    }
}
