#region Using Directives

using CyleRa.Compete.Base.ViewManagers;

using Cylera.Social.Model;

#endregion

namespace CyleRa.Compete.Features.Profile;

/// <summary>
/// Another player's profile tab (<see cref="CompetePublicProfileTabViewModel"/>).
/// </summary>
public interface ICompetePublicProfileTabViewManager : IBaseViewManager, IProgressViewManager
{
    /// <summary>
    /// The social profile id of the player shown.
    /// </summary>
    long ProfileId { get; }

    void LoadData(SocialProfile socialProfile);

    /// <summary>
    /// Shown when the profile could not be found.
    /// </summary>
    void ShowError(string message);
}
