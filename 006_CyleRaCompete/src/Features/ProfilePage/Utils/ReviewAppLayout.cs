namespace CyleRa.Compete.Features.ProfilePage.Utils
{
    /// <summary>
    /// The pages of the rate-the-app flow.
    /// </summary>
    public enum ReviewAppLayout
    {
        Home,
        ReviewApp,
        SendFeedback,
        FeedbackSuccess
    }
}
