namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// Body of the customer-token request; the e-mail is in the path.
    /// </summary>
    public class CustomerCredentials
    {
        public string Password { get; set; }
    }
}
