using System.Collections.Generic;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Navigation.Models;

namespace CyleRa.Compete.Features.Settings.ViewModels
{
    /// <summary>
    /// The developer tools list (<see cref="DeveloperModeViewModel"/>).
    /// </summary>
    public interface IDeveloperModeViewManager : IBaseViewManager
    {
        void SetFeatureItems(List<FeatureItem> features);
    }
}
