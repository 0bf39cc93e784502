#region Using Directives

using CyleRa.Compete.Base.ViewManagers;

using Cylera.Social.Model;

#endregion

namespace CyleRa.Compete.Features.Profile;

/// <summary>
/// Another player's profile card (<see cref="CompetePublicProfileCardViewModel"/>).
/// </summary>
public interface ICompetePublicProfileCardViewManager : IBaseViewManager, IProgressViewManager
{
    /// <summary>
    /// The social profile id of the player shown.
    /// </summary>
    long ProfileId { get; }

    /// <summary>
    /// Shows the profile; pending tells whether a friend request to this player is open.
    /// </summary>
    void UpdateProfileData(SocialProfile socialProfile, bool pending);

    /// <summary>
    /// Shows the friend request as sent (true) or not sent (false).
    /// </summary>
    void UpdateToolbarData(bool requestSent);
}
