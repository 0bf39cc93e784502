namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// A public profile screen with the friend action button.
    /// </summary>
    public interface IPublicUserProfileActionViewManager : IPublicUserProfileViewManager
    {
        void OnShowPersonalProfileView();

        /// <summary>The relationship changed: the action button needs redrawing.</summary>
        void OnSocialProfileRelationshipChanged();
    }
}
