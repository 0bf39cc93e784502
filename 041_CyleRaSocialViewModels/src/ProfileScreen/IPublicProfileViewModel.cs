namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// Marks the view model of a public profile screen.
    /// </summary>
    public interface IPublicProfileViewModel
    {
    }
}
