namespace CyleRa.Compete.Navigation.Models
{
    /// <summary>
    /// The app's features: the main tabs first, then the screens the more menu and the developer
    /// tools open.
    /// </summary>
    public enum FeatureItem
    {
        Competitions,
        Invites,
        Play,
        Stats,
        Account,
        MyCompetitions,
        MyHandicapIndex,
        FindFriends,
        LinkedAccounts,
        Privacy,
        About,
        DeleteAccount,
        DeveloperMode,
        DataRecording,
        GolfSwingTester,
        AnalyticsLogs,
        Debug,
        DeepLinkTesting,
        DeviceLogs,
        NetworkLog,
        QAToggles,
        SimulatedCrash
    }
}
