namespace CyleRa.Compete.Alerts.Models {
    /// <summary>
    /// Defines the style of the CP alert to present.
    /// </summary>
    public enum AlertStyle 
    {
        /// <summary>
        /// Default is 0, so an unset style is Default.
        /// </summary>
        Default = 0,
        Sheet = 1
    }
}
