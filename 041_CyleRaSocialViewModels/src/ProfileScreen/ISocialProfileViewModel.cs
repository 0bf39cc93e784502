namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// Marks the view model of the signed-in user's golf profile screen.
    /// </summary>
    public interface ISocialProfileViewModel
    {
    }
}
