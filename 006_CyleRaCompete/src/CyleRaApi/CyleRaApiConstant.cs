namespace CyleRa.Compete.CyleRaApi
{
    /// <summary>
    /// The app's CyleRa API account (the values of the UserName and Password headers), withheld
    /// like the notification service's in the developer log.
    /// </summary>
    public static class CyleRaApiConstant
    {
        public const string USERNAME = "<CYLERA_API_USERNAME>";
        public const string PASSWORD = "<CYLERA_API_PASSWORD>";
    }
}
