namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// Body of the guest-token request.
    /// </summary>
    public class GuestCredentials
    {
        public string EmailAddress { get; set; }
    }
}
