namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// Answer of the user-info lookup by e-mail or user name.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// True when a registered (not guest) customer matches the lookup.
        /// </summary>
        public bool IsRegistered { get; set; }
        public string EmailAddress { get; set; }
        public string Username { get; set; }
    }
}
