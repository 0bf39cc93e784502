namespace CyleRa.Compete.Alerts.Models
{
    /// <summary>
    /// Maps to IOS and Android defined alert action styles
    /// </summary>
    public enum AlertActionStyle 
    {
        /// <summary>
        /// The numbers are fixed so they can be mapped to the platform action styles.
        /// </summary>
        Default = 0,
        Cancel = 1,
        Destructive =2
    }
}
