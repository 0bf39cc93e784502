namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// How a profile menu action is drawn.
    /// </summary>
    public enum ProfileActionType
    {
        Default,
        Destructive
    }
}
