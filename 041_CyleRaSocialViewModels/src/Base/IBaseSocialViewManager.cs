namespace CyleRa.Social.ViewModels.Base
{
    /// <summary>
    /// What every social screen does when the social services find the user signed out.
    /// </summary>
    public interface IBaseSocialViewManager
    {
        void OnUserNotAuthenticatedError();
    }
}
