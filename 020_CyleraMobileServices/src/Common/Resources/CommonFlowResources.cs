namespace Cylera.Mobile.Services.Common.Resources
{
    /// <summary>
    /// App-wide feature switches shared by the booking flows; both are off until the app turns them on.
    /// </summary>
    public static class CommonFlowResources
    {
        public static bool IsSimulatorEnabled { get; set; }

        public static class MemberPricing
        {
            public static bool IsEnabled { get; set; }
        }
    }
}
